/*
 * Pairs an emoticon's metadata with its thumbnail, given as a read-only reactive property that
 * consumers observe for image changes.
 */
using BizTalk.Core.Profile.Context.User;
using BizTalk.Core.UseCase.Emoticon;
using EpBase.Rx;
using EpBase.Util.IO;
using ObnenixEmoticon;
using ObnenixEmoticon.Api.Model;
using log4net;
using System.Windows.Media.Imaging;

namespace BizTalk.Emoticon
{
  public interface IEmoticonThumbnailResource
  {
    EmoticonResourceMeta ResourceMeta { get; }
    /// <summary>
    /// Read-only to consumers; the internal class holds the writable value.
    /// </summary>
    IRxReadOnlyProperty<BitmapImage> RxImage { get; }
  }

  internal partial class EmoticonThumbnailResource : IEmoticonThumbnailResource
  {
    private readonly EmoticonResourceMeta _emoticonResourceMeta;
    private readonly IRxReadOnlyProperty<BitmapImage> _rxImage;

    public EmoticonResourceMeta ResourceMeta => _emoticonResourceMeta;

    public IRxReadOnlyProperty<BitmapImage> RxImage => _rxImage;
  }
}

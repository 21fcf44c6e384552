/*
 * A view model for one emoticon, built from the user's context and the emoticon's resource
 * metadata; ResourceMeta returns that metadata as given. Change notification comes from
 * MvvmLight's ViewModelBase.
 */
using System.Windows;
using System.Windows.Controls;
using BizTalk.Resources.Internal;
using EpApp.Windows.LogService;
using EpBase.Util.IO;
using GalaSoft.MvvmLight;
using ObnenixEmoticon;
using ObnenixEmoticon.Api.Model;
using Ixravex.Imaging;
using BizTalk.Core.Profile.Context.User;
using log4net;

namespace BizTalk.Emoticon
{
  public class EmoticonItemModel : ViewModelBase
  {
    private readonly IUserContext _userContext;
    private EmoticonResourceMeta _emoticonItem;
    private IEmoticonThumbnailResource _emoticonThumbnail;

    public EmoticonItemModel(IUserContext userContext, EmoticonResourceMeta emoticonItem)
    {
      _userContext = userContext;
      _emoticonItem = emoticonItem;
    }

    public EmoticonResourceMeta ResourceMeta => _emoticonItem;
  }
}

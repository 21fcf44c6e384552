/*
 * An IEmoticonItem backed by plain fields: ids, a name, image and sound URLs, a sound path, tags,
 * a quantity and a default-profile flag.
 */
using ObnenixEmoticon.Api.Model;

namespace BizTalk.Emoticon
{
  internal partial class MyEmoticonItem : IEmoticonItem
  {
    private int _id;
    private string _name;
    private string _imageUrl;
    private EmoticonSubType _subType;
    private int _quantity;
    private int _productId;
    private int _packageId;
    private string _tagsText;
    private string _soundUrl;
    private string _soundPath;
    private bool _defaultImageProfile;
  }
}

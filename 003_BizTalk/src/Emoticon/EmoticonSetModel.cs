/*
 * A view model for a named set of emoticon items. The constructor copies the given items, in
 * order, into an ObservableCollection that the set owns. Later changes to the source sequence do
 * not reach it, while adds and removes on EmoticonItems notify bound views.
 */
using ObnenixEmoticon.Api.Model;
using GalaSoft.MvvmLight;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace BizTalk.Emoticon
{
  public class EmoticonSetModel : ViewModelBase
  {
    private int _imageResourceId;
    private EmoticonSubType _emoticonSubType;
    private int _setId;
    private string _setName;
    private object _array;
    private object _string;
    private object _guidType;
    private string _name;
    private string _selectedThumbnail;
    private readonly ObservableCollection<EmoticonItemModel> _emoticonItems = new ObservableCollection<EmoticonItemModel>();

    public EmoticonSetModel(string setName, IEnumerable<EmoticonItemModel> emoticonItems)
    {
      _setName = setName;
      // A null sequence throws here, because foreach reads it.
      foreach (var item in emoticonItems)
        _emoticonItems.Add(item);
    }

    public string SetName => _setName;
    public ObservableCollection<EmoticonItemModel> EmoticonItems => _emoticonItems;
  }
}

/*
 * Declares only a PropertyChanged event, so binding clients can observe it.
 */
using System.ComponentModel;

namespace BizTalk.MVVM
{
    public class ViewModelLocator : INotifyPropertyChanged
    {
        #region Fields
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion Fields
    }
}

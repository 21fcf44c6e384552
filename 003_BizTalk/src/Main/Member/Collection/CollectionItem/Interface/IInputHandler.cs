/*
 * Gives, for an input, a stream telling whether its action may run.
 */
using System;
using EpBase;

namespace BizTalk.Main.Member.Collection.CollectionItem.Interface
{
    public interface IInputHandler<TInput>
    {
        #region Methods

        IObservable<bool> ObservableCanExecute(TInput userModel);

        #endregion
    }
}

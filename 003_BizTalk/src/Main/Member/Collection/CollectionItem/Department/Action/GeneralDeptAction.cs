/*
 * Department input handler built from two given parts: a can-execute stream and an action. Every
 * department gets the same stream, whatever model is asked about. Execute passes the input and the
 * department row straight to the action.
 */
using System;
using BizTalk.Main.Member.Collection.CollectionItem.Department.Action.Interface;
using BizTalk.Main.Member.Collection.CollectionItem.Department.Interface;
using BizTalk.Main.Member.Collection.CollectionItem.Interface;
using BizTalk.Main.Member.Collection.CollectionItem.User.UserAction.Interface;
using BizTalk.Core.Model.Interface;
using BizTalk.Core.Network.Request;
using EpBase;

namespace BizTalk.Main.Member.Collection.CollectionItem.Department.Action
{
    public class GeneralDeptAction : IInputHandler<IDepartmentModel>, IDeptInputHandler
    {
        #region Fields

        private readonly IObservable<bool> _observableCanExecute;
        private readonly Action<UserInputInfo, IDeptVM> _execute;

        #endregion

        #region Constructor

        public GeneralDeptAction(IObservable<bool> observableCanExecute, Action<UserInputInfo, IDeptVM> execute)
        {
            _observableCanExecute = observableCanExecute;
            _execute = execute;
        }

        #endregion

        #region Methods

        public IObservable<bool> ObservableCanExecute(IDepartmentModel userModel)
        {
            // The model is ignored, so one stream serves all departments.
            return _observableCanExecute;
        }

        public void Execute(UserInputInfo userInputInfo, IDeptVM deptVM)
        {
            // If a null action was given at construction, this call throws.
            _execute(userInputInfo, deptVM);
        }

        #endregion
    }
}

/*
 * One verified identification as the workspace list shows it: its type, its value, the workspaces
 * it reaches, and whether it may be reset.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using GalaSoft.MvvmLight;

namespace BizTalk.Login
{
    public class IdentifyVerificationItemsModel : ViewModelBase
    {   
        private LoginType _type;
        private readonly string _identifyVerificationValue;
        private readonly ObservableCollection<WorkSpaceItemModel> _workSpaceItems;
        private readonly bool _isAllowResendAndReset;

        public IdentifyVerificationItemsModel(LoginType type, string identifyVerificationValue, IEnumerable<WorkSpaceItemModel> workSpaceItems, bool isAllowResendAndReset)
        {
            _type = type;
            _identifyVerificationValue = identifyVerificationValue;
            // The source is enumerated once here; with the lazy Select in LoginedWorkSpacesVM,
            // each WorkSpaceItemModel is built at this point.
            _workSpaceItems = new ObservableCollection<WorkSpaceItemModel>(workSpaceItems);
            _isAllowResendAndReset = isAllowResendAndReset;
        }

        public LoginType Type => _type;

        public string IdentifyVerificationValue => _identifyVerificationValue;

        /// <summary>
        /// The workspaces the identification signs in to.
        /// </summary>
        public ObservableCollection<WorkSpaceItemModel> WorkSpaceItems => _workSpaceItems;

        /// <summary>
        /// LoginedWorkSpacesVM's unlink command is enabled only when this is true.
        /// </summary>
        public bool IsAllowResendAndReset => _isAllowResendAndReset;
    }
}

/*
 * Adds setters for the header, sub-header, command parameter and enabled state to IMenuModel; all
 * three row models implement it.
 */
using EpWpfBase.Models.MenuModel;

namespace BizTalk.Main.Conversation.Popups.Config.Model.Interface {
    public interface IConfigModel : IMenuModel {
        string Header {
            get; set;
        }
        string SubHeader {
            get; set;
        }
        object MenuCommandParameter {
            get; set;
        }
        bool IsEnabled {
            get; set;
        }
    }
}

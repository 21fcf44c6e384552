// Stand-in for EpWpfBase.Models.MenuModel (an outside library that no registry serves): the
// interface of a menu row, its header and the command it runs.
using System.Windows.Input;

namespace EpWpfBase.Models.MenuModel
{
    public interface IMenuModel
    {
        string Header { get; }
        ICommand MenuCommand { get; }
    }
}

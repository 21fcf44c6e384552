// Stands in for EpWpfBase.Models.MenuModel.IMenuModel of the EpWpfBase library: the mark of a
// menu row model, which BizTalk's menu rows declare and call nothing through.
namespace EpWpfBase.Models.MenuModel
{
    public partial interface IMenuModel
    {
    }
}

// Stand-in for EpWpfBase.ContextMenuFactory (an outside library that no registry serves): the
// contract of the builders that make a view's context menu.
namespace EpWpfBase.ContextMenuFactory
{
    public interface IContextMenuBuilder
    {
    }

    public interface IContextMenuBuilder<T> : IContextMenuBuilder
    {
    }
}

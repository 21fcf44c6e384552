// Stand-in for Ninject (an outside dependency-injection library that no registry serves here):
// the kernel type BizTalk keeps its bindings in.
namespace Ninject
{
    public interface IKernel
    {
    }
}

// Stand-in for EpWpfBase.Util (an outside library that no registry serves): the checkers that
// tell when the user has left the machine idle or a screen saver runs.
namespace EpWpfBase.Util
{
    public class SystemInputIdleChecker
    {
    }

    public class ScreenSaverChecker
    {
    }
}

/*
 * A static class, so it can be neither created nor inherited.
 */
namespace BizTalk.Main
{
    public static  class WindowFactory
    {
    }
}

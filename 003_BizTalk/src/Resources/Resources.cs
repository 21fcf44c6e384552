namespace BizTalk.Resources
{
    /// <summary>
    /// The program's strings and images, which its files import as AppResources.
    /// </summary>
    public static class Resources
    {
    }
}

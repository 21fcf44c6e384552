namespace BizTalk
{
    /// <summary>
    /// The program's settings.
    /// </summary>
    public partial class AppSettings
    {
    }
}

namespace BizTalk.Model
{
    /// <summary>
    /// Settings of the program, shared by all its users.
    /// </summary>
    public partial class AppSettings
    {
    }
}

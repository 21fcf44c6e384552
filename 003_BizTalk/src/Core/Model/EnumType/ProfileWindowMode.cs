namespace BizTalk.Core.Model.EnumType
{
    /// <summary>
    /// How a profile window is opened.
    /// </summary>
    public enum ProfileWindowMode
    {
    }
}

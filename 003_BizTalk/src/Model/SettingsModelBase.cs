namespace BizTalk.Model
{
    /// <summary>
    /// Base of the models that hold settings.
    /// </summary>
    public abstract class SettingsModelBase
    {
    }
}

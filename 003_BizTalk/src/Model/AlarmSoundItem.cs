namespace BizTalk.Model
{
    /// <summary>
    /// A sound that a notification can play, as offered in the sound lists.
    /// </summary>
    public class AlarmSoundItem
    {
    }
}

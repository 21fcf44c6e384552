namespace BizTalk.Main.Bot
{
    /// <summary>
    /// A row of the bot list: a header or a bot.
    /// </summary>
    public interface IBotItemVM
    {
    }
}

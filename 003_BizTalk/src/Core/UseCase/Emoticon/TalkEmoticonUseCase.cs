namespace BizTalk.Core.UseCase.Emoticon
{
    /// <summary>
    /// Fetches an emoticon's image and sound files.
    /// </summary>
    public class TalkGetEmoticonImageSoundUseCase
    {
    }

    /// <summary>
    /// Fetches an emoticon's thumbnail.
    /// </summary>
    public class TalkGetEmoticonThumbnailUseCase
    {
    }
}

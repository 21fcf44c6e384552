/*
 * Colour styles of a button, each paired through Description with a lowercase name; Normal's name
 * is "default".
 */
namespace BizTalk.Main.Conversation
{
    public enum ButtonColorType
    {
        [System.ComponentModel.Description("default")]
        Normal = 0,

        [System.ComponentModel.Description("primary")]
        Primary = 1,

        [System.ComponentModel.Description("danger")]
        Danger = 2,
    }
}

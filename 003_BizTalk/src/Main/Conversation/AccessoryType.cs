/*
 * Kinds of accessory a conversation block can carry; None is both 0 and the declared default.
 */
using System.ComponentModel;

namespace BizTalk.Main.Conversation
{
    [DefaultValue(AccessoryType.None)]
    public enum AccessoryType
    {
        None = 0,
        Label = 1,
        Image = 2,
        Button = 3,
        Overflow = 4,
        DropdownSelect = 5,
        MultiSelect = 6,
        RadioButton = 7,
    }
}

using System.Windows.Controls;

namespace BizTalk.Controls.Contents
{
    /// <summary>
    /// The list of a conversation's pictures or files, which loads more as it is scrolled.
    /// </summary>
    public class ContentsInfiniteScrollListBox : ListBox
    {
    }
}

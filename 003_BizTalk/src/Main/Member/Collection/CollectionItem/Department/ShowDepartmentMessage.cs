using System.Windows;

namespace BizTalk.Main.Member.Collection.CollectionItem.Department
{
    /// <summary>
    /// Sent through the messenger for the organization chart: show the department.
    /// </summary>
    public sealed class ShowDepartmentMessage
    {
        public ShowDepartmentMessage(long spaceId, long deptId, Window sourceWindow)
        {
            SpaceId = spaceId;
            DeptId = deptId;
            SourceWindow = sourceWindow;
        }

        public long SpaceId { get; }
        public long DeptId { get; }

        /// <summary>
        /// The window where it was asked for; null when it is not known.
        /// </summary>
        public Window SourceWindow { get; }
    }
}

/*
 * An entry's department id stream, and whether the entry is a user or a department.
 */
using System;
using System.Reactive.Linq;

namespace BizTalk.Main.Member.Collection.CollectionItem.Department
{
    interface IDepartmentInfo
    {
        IObservable<long> DepertmentID { get; }
        DepartmentType ItemType { get; }
    }
}

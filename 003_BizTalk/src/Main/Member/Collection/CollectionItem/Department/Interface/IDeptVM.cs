/*
 * What a department row exposes to the lists: its ids, name, member count, favourite flag,
 * ancestry and model. It also gives change notice, virtualised unloading and a decorator slot.
 */
using System.Collections.Generic;
using System.ComponentModel;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Model.EnumType;
using BizTalk.Core.Model.Interface;
using BizTalk.Core.Network.Request.Errors;
using BizTalk.MVVM;

namespace BizTalk.Main.Member.Collection.CollectionItem.Department.Interface
{
    public interface IDeptVM : INotifyPropertyChanged, IVirtualizingViewModel, IDecoratable
    {
        #region Properties
        
        long Id { get; }
        long DeptId { get; }
        long SpaceId { get; }
        string DisplayName { get; }
        int? UserCount { get; }
        bool? IsFavorite { get; }
        string AncestorDept { get; }
        SpaceType SpaceType { get; }
        /// <summary>
        /// Nullable so a row can say its children are not yet known.
        /// </summary>
        bool? HasChild { get; }
        IEnumerable<ILinkedDepartmentEntity> Ancestors { get; }

        IDepartmentModel DeptModel { get; }

        #endregion
    }
}

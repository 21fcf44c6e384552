/*
 * Department row of the member lists. It holds the department's id, workspace, name, member count
 * and ancestor text, and reads the favourite flag and ancestors from the department model when one
 * is set. DepartmentType tells user entries from department entries. HasChild stays unknown until
 * the department is fully loaded.
 */
using GalaSoft.MvvmLight;
using System;
using BizTalk.Core.Model.EnumType;
using BizTalk.Core.Profile.Context.User;
using BizTalk.Core.Util.Log;
using BizTalk.Core.Model.Interface;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Network.Request.Errors;
using BizTalk.Main.Member.Collection.CollectionItem.Department.Interface;
using System.Runtime.CompilerServices;
using EpBase.Rx;
using GalaSoft.MvvmLight.CommandWpf;
using log4net;
using System.Collections.Generic;

namespace BizTalk.Main.Member.Collection.CollectionItem.Department
{
    public enum DepartmentType
    {
        /// <summary>
        /// The named values start at 1, so the default value 0 names no member.
        /// </summary>
        User = 1,
        Department = 2,
    }
    public class DeptVM : ViewModelBase, IDeptVM, IDecoratable
    {
        #region Fields

        private Action<IDepartmentModel> _onFullyLoadedAction = null;

        private string _displayName;
        private int? _userCount;
        private string _ancestorDept;
        private SpaceType _spaceType;
        private HttpResponseErrorCode _errorCode;
        private IDepartmentModel _deptModel = null;
        private bool _hasChild;

        /// <summary>
        /// Set by the decorator that wraps this row, pointing out to it.
        /// </summary>
        private IDecoratable _decorator;
        private long _id;
        private long _spaceId;

        private bool _isFullyLoaded;
        private readonly IUserContext _ownerUserContext;

        private Action<DeptVM> _handler_FullyLoaded;
        #endregion

        #region Properties

        public long Id => _id;
        /// <summary>
        /// Same value as Id, since a department row's id is its department id.
        /// </summary>
        public long DeptId => _id;
        public long SpaceId => _spaceId;
        public string DisplayName => _displayName;
        public int? UserCount => _userCount;
        /// <summary>
        /// Null until a department model is set.
        /// </summary>
        public bool? IsFavorite => _deptModel?.IsFavorite;
        public string AncestorDept => _ancestorDept;
        public SpaceType SpaceType => _spaceType;

        /// <summary>
        /// Known once the department has fully loaded.
        /// </summary>
        public bool? HasChild => _isFullyLoaded ? _hasChild : (bool?)null;
        public IEnumerable<ILinkedDepartmentEntity> Ancestors => _deptModel?.Ancestors;
        public IDepartmentModel DeptModel => _deptModel;

        public IDecoratable Decorator
        {
            get => _decorator;
            set => _decorator = value;
        }

        #endregion

        #region Methods

        /// <summary>
        /// The department row follows no streams of its own, so unloading it releases nothing.
        /// </summary>
        public void Virtualizing_Unload()
        {
        }

        #endregion
    }
}

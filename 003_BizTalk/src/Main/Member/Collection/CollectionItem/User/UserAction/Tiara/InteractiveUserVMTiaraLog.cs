/*
 * A value that names the page and the action of a log entry for a row, with optional custom
 * properties. The page and action are fixed at construction, and CustomProps can be replaced.
 * Because this is a struct, setting CustomProps on one copy leaves other copies as they were. The
 * properties are null in a default value.
 */
using System;
using System.Collections.Generic;
using BizTalk.Core.DataModel.Util;
using BizTalk.Drive.Tiara.CommonCategory;
using BizTalk.Main.Member.Collection.CollectionItem.User.UserAction.Tiara.Interface;
using GalaSoft.MvvmLight.Command;
using Tiara.Proto.Configuration;
using Tiara.Proto.Data;
using Tiara.Proto.Location;
using Tiara.Proto.Setting;
using Tiara.Proto.User;
using static BizTalk.Core.Model.EnumType.TiaraAction;
using static BizTalk.Core.Model.EnumType.TiaraPage;
using static BizTalk.Core.Model.EnumType.TiaraPath;
using static BizTalk.Main.Ads.Model.Util.AdTiaraManager.AdProvider;

namespace BizTalk.Main.Member.Collection.CollectionItem.User.UserAction.Tiara
{
    public struct InteractiveUserVMTiaraLog: IInteractiveUserVMTiaraLog
    {
        private Enum _action;
        private Enum _page;
        private Dictionary<string, string> _customProps;

        /// <summary>
        /// Note the order: page comes before action, which is not the order of the fields.
        /// </summary>
        public InteractiveUserVMTiaraLog(Enum page, Enum action, Dictionary<string, string> customProps = null)
        {
            _page = page;
            _action = action;
            _customProps = customProps;
        }

        public Enum Page => _page;
        public Enum Action => _action;

        public Dictionary<string, string> CustomProps
        {
            get => _customProps;
            set => _customProps = value;
        }
    }
}

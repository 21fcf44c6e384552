/*
 * One titled group in the profile window: a field name with one text row per string passed.
 * MemberProfileVM builds one group for each filled-in field.
 */
using System.Linq;
using BizTalk.Strings.MemberNames.Profile;
using GalaSoft.MvvmLight.Command;
using System.Collections.ObjectModel;
using static BizTalk.Helper.ExternalSpace.ProfileLink;
using BizTalk.Core.Model.DataStore;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Main.Member.Organization;
using BizTalk.Strings.MemberNames.Organization;
using BizTalk.Core.Model.EnumType;

namespace BizTalk.Main.Member.Profile.Model
{
    public class ProfileCategoryModel
    {
        private string _item;
        private ObservableCollection<ProfileTextModel> _detailModel;

        /// <summary>
        /// params lets a caller pass one text, several, or none; none gives an empty group. An
        /// explicit null array makes Select throw ArgumentNullException.
        /// </summary>
        public ProfileCategoryModel(string item, params string[] texts)
        {
            _item = item;
            // Each string is wrapped in its own ProfileTextModel, in the order passed.
            _detailModel = new ObservableCollection<ProfileTextModel>(texts.Select(text => new ProfileTextModel(text)));
        }

        public string Item => _item;
        public ObservableCollection<ProfileTextModel> DetailModel => _detailModel;
    }
}

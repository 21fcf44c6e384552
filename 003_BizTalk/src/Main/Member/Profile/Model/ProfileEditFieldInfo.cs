/*
 * Table of the profile's fields. Each static instance fixes a field's type, names, length limit,
 * line-break and null rules, minimum length and editability, and All lists them in the order the
 * edit shows them. Setters are private, so an instance cannot change once its initializer has run.
 * Static initializers run in textual order, so All has to stay below the instances it lists;
 * declared above them, it would hold nulls. MemberProfileVM and MyProfileEditVM iterate All and
 * look each field up in a profile under Type.ToString().
 */
using BizTalk.Strings.MemberNames.Profile;
using System;
using System.Collections.Generic;

namespace BizTalk.Main.Member.Profile.Model
{
    public partial class ProfileEditFieldInfo
    {
        #region Left

        /// <summary>
        /// The cap shared by Name, Nickname and Position.
        /// </summary>
        private const int _commonMaxLength = 50;

        /// <summary>
        /// Tels is capped at 30 characters.
        /// </summary>
        private const int _telMaxLength = 30;

        /// <summary>
        /// Mobiles is also capped at 30.
        /// </summary>
        private const int _mobileMaxLength = 30;

        /// <summary>
        /// Emails get the widest contact cap, 60.
        /// </summary>
        private const int _emailMaxLength = 60;

        /// <summary>
        /// The only field that allows line breaks, with the largest cap in the table, 320.
        /// MemberProfileVM shows it as its own property, outside the field groups.
        /// </summary>
        public static readonly ProfileEditFieldInfo Introduction = new ProfileEditFieldInfo
        {
            FieldName = ProfileNames.Fields.Introduction,
            IsEditable = true,
            Type = ProfileEditFildType.Introduction,
            Title = ProfileNames.FieldNameOfModifyPoorOfMany(ProfileNames.Fields.Introduction),
            MaxTextLength = 320,
            AllowLineBreak = true
        };

        /// <summary>
        /// Min 2 is the only nonzero floor in the table. AllowNull false here is the same as the
        /// default that every other entry keeps.
        /// </summary>
        public static readonly ProfileEditFieldInfo Name = new ProfileEditFieldInfo
        {
            FieldName = ProfileNames.Fields.Name,
            IsEditable = true,
            Type = ProfileEditFildType.Name,
            Title = ProfileNames.FieldNameOfModifyPoorOfMany(ProfileNames.Fields.Name),
            MaxTextLength = _commonMaxLength,
            AllowNull = false,
            Min = 2
        };

        public static readonly ProfileEditFieldInfo Nickname = new ProfileEditFieldInfo
        {
            FieldName = ProfileNames.Fields.Nickname,
            IsEditable = true,
            Type = ProfileEditFildType.Nickname,
            Title = ProfileNames.FieldNameOfModifyPoorOfMany(ProfileNames.Fields.Nickname),
            MaxTextLength = _commonMaxLength
        };

        /// <summary>
        /// Its type is DisplayPosition, so its profile key is "DisplayPosition", not the name of
        /// this instance.
        /// </summary>
        public static readonly ProfileEditFieldInfo Position = new ProfileEditFieldInfo
        {
            FieldName = ProfileNames.Fields.PositionResponsibility,
            IsEditable = true,
            Type = ProfileEditFildType.DisplayPosition,
            Title = ProfileNames.FieldNameOfModifyPoorOfOnly(ProfileNames.Fields.PositionResponsibility),
            MaxTextLength = _commonMaxLength
        };

        /// <summary>
        /// Sets neither IsEditable nor MaxTextLength, so it is not editable and its cap is 0.
        /// </summary>
        public static readonly ProfileEditFieldInfo DepartmentInfos = new ProfileEditFieldInfo
        {
            FieldName = ProfileNames.Fields.PositionResponsibilityDepartment,
            Type = ProfileEditFildType.DepartmentInfos,
            Title = ProfileNames.FieldNameOfModifyPoorOfOnly(
                ProfileNames.Fields.PositionResponsibilityDepartment)
        };

        /// <summary>
        /// Declared before Tels, but All lists Tels first; the edit order comes from All, not from
        /// declaration order.
        /// </summary>
        public static readonly ProfileEditFieldInfo Mobiles = new ProfileEditFieldInfo
        {
            FieldName = ProfileNames.Fields.Mobiles,
            IsEditable = true,
            Type = ProfileEditFildType.Mobiles,
            Title = string.Format(ProfileNames.FieldNameOfModifyPoorOfMany(ProfileNames.Fields.Mobiles)),
            MaxTextLength = _mobileMaxLength,
            Placeholder = ProfileNames.FieldNameOfInput(ProfileNames.Fields.MobileNumber)
        };

        /// <summary>
        /// Placeholders are set only on Tels, Mobiles and Emails.
        /// </summary>
        public static readonly ProfileEditFieldInfo Tels = new ProfileEditFieldInfo
        {
            FieldName = ProfileNames.Fields.Phones,
            IsEditable = true,
            Type = ProfileEditFildType.Tels,
            Title = string.Format(ProfileNames.FieldNameOfModifyPoorOfMany(ProfileNames.Fields.Phones)),
            MaxTextLength = _telMaxLength,
            Placeholder = ProfileNames.FieldNameOfInput(ProfileNames.Fields.Phone)
        };

        public static readonly ProfileEditFieldInfo Emails = new ProfileEditFieldInfo
        {
            FieldName = ProfileNames.Fields.Emails,
            IsEditable = true,
            Type = ProfileEditFildType.Emails,
            Title = string.Format(ProfileNames.FieldNameOfModifyPoorOfMany(ProfileNames.Fields.Emails)),
            MaxTextLength = _emailMaxLength,
            Placeholder = ProfileNames.FieldNameOfInput(ProfileNames.Fields.Email)
        };
        #endregion

        #region Right

        /// <summary>
        /// The second-largest cap, 300.
        /// </summary>
        public static readonly ProfileEditFieldInfo Location = new ProfileEditFieldInfo
        {
            FieldName = ProfileNames.Fields.Location,
            IsEditable = true,
            Type = ProfileEditFildType.Location,
            Title = ProfileNames.FieldNameOfModifyPoorOfMany(ProfileNames.Fields.Location),
            MaxTextLength = 300
        };

        /// <summary>
        /// Not editable and without a cap, so MaxTextLength is 0; ProfileDateContentModel.MaxLength
        /// returns that 0.
        /// </summary>
        public static readonly ProfileEditFieldInfo Birthday = new ProfileEditFieldInfo
        {
            FieldName = ProfileNames.Fields.Birthday,
            Type = ProfileEditFildType.Birthday,
            Title = ProfileNames.FieldNameOfModifyPoorOfOnly(ProfileNames.Fields.Birthday)
        };
        #endregion

        private ProfileEditFildType _type;
        private string _title;
        private int _maxTextLength;
        private bool _allowLineBreak;
        private string _placeholder;
        private bool _allowNull;
        private bool _isEditable;

        /// <summary>
        /// Its name string is the key under which a profile stores this field's text.
        /// </summary>
        public ProfileEditFildType Type
        {
            get => _type;
            private set => _type = value;
        }

        public string Title
        {
            get => _title;
            private set => _title = value;
        }

        /// <summary>
        /// The field's name, under which a profile shows its entries.
        /// </summary>
        public string FieldName { get; private set; }

        /// <summary>
        /// 0 where an entry sets no cap, as for DepartmentInfos and Birthday.
        /// </summary>
        public int MaxTextLength
        {
            get => _maxTextLength;
            private set => _maxTextLength = value;
        }

        /// <summary>
        /// True only for Introduction.
        /// </summary>
        public bool AllowLineBreak
        {
            get => _allowLineBreak;
            private set => _allowLineBreak = value;
        }

        /// <summary>
        /// The text shown in an empty entry; null for none.
        /// </summary>
        public string Placeholder
        {
            get => _placeholder;
            private set => _placeholder = value;
        }

        public bool AllowNull
        {
            get => _allowNull;
            private set => _allowNull = value;
        }

        /// <summary>
        /// The fewest characters an entered text may have; 0 for no floor.
        /// </summary>
        public int Min { get; private set; }

        /// <summary>
        /// False only for DepartmentInfos and Birthday, the two entries that do not set it.
        /// </summary>
        public bool IsEditable { get => _isEditable; private set => _isEditable = value; }

        /// <summary>
        /// The fields in the order the edit shows them.
        /// </summary>
        public static IReadOnlyList<ProfileEditFieldInfo> All { get; } = new[] { Introduction, Name, Nickname, Position, DepartmentInfos, Tels, Mobiles, Emails, Location, Birthday };
    }
}

/*
 * Contract for one entry of an editable profile field. It exposes the entry's text, limits and
 * error state for a view that watches change notifications, and it supports equality and cloning
 * so lists can compare and copy entries.
 */
using System.ComponentModel;
using BizTalk.Main.Member.Common.Model.Interface;
using System;

namespace BizTalk.Main.Member.Profile.Model.Interface
{
    public interface IProfileEditContentModel : IEquatable<IProfileEditContentModel>, INotifyPropertyChanged, ICloneable
    {
        int Id { get; }
        ProfileEditFildType Type { get; }
        string Display { get; }
        string ExtraDisplay { get; }
        bool IsEditAble { get; }
        int MaxLength { get; }
        string TextType { get; }
        bool Necessary { get; }
        bool IsError { get; }
        bool IsLastInfo { get; set; }
        bool IsFocused { get; set; }
        bool IsIgnorablePatchToServer { get; }
        void ResetData();
    }
}

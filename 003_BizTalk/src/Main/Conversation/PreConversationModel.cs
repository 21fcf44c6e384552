using System;
using System.Collections.ObjectModel;
using GalaSoft.MvvmLight;
using System.Windows.Media;
using BizTalk.Core.Model;
using BizTalk.Core.Model.EnumType;
using BizTalk.Core.Model.Interface;
using BizTalk.Core.Profile.Context.User;
using BizTalk.Core.Extension;
using EpWpfBase.ViewModel;

namespace BizTalk.Main.Conversation
{
	/// <summary>
	/// Conversation being set up before it exists on the server.
	/// </summary>
	public class PreConversationModel : ViewModelBase
	{
		readonly IUserContext _userContext;

		/// <summary>
		/// Raised to request creation of the conversation.
		/// </summary>
		Action<PreConversationModel, long> OnRequestConversationCreate;

		/// <summary>
		/// Users picked as members of the new conversation.
		/// </summary>
		readonly ObservableCollection<IUserModel> _listSelectedUserModels;

		bool _allowInvite;
		ConversationType _type; //< 대화 타입 (1:1, Group)
		ImageSource _avatarImage; //< 아바타 이미지 ImageSource
		string _avatarFilePath; //< 아바타 이미지 경로
		string _displayName; //< 대화 명시용 이름

		/// <summary>
		/// 대화의 이름 .
		/// </summary>
		string _name;


		/// <summary>
		/// Stands for no conversation being set up.
		/// </summary>
		public static readonly PreConversationModel Unknown = new PreConversationModel();
	}
}

/*
 * A rich text box for conversations that meets ISupportUITextClear by emptying its document and
 * taking focus. Beyond those two methods it only declares state: fixed limits for suggestions and
 * mentions, Kasper check and recommendation fields, mention popup and user search fields, Excel
 * paste and editor context menu sources, a timer for the last editing text, a list of Enter-key
 * kinds, and its dependency property identifiers.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows.Threading;

using log4net;
using BizTalk.Resources.Controls;
using BizTalk.Helper;
using BizTalk.Main.Conversation;

namespace BizTalk.Behavior
{
    /// <summary>
    /// 대화창에 텍스트를 편집할 수 있는 텍스트를 보여준다.
    /// </summary>
    public partial class ConversationRichTextBox : TalkBaseRichTextBox, ISupportUITextClear
    {
        #region [Member]

        private static readonly ILog _log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        #endregion // [Member]

        #region Constants
        /// <summary>
        /// Constant limits named for suggestions (30) and mentions (50).
        /// </summary>
        private const int _suggestLimitCount = 30;
        private const int _mentionLimitCount = 50;
        #endregion

        #region Private

        private enum KasperCheckState
        {
            Ready,
            Kasper_Mode,
            NotReady
        }

        private Window _ownerWindow = null;

        private bool _actionKeyboard;

        private int _preDocumentStartOffset = 0;

        private ConversationExcelPasteType _selectType;

        private bool _preventMentionPopup = false;
        private ISuggestProvider _suggestProvider = null;
        private List<object> _excelPasteContextMenuItemSource = null;
        private List<object> _editorContextMenuItemSource = null;
        private bool _isLoaded = false;
        private ToolTip _mentionItemToolTip = null;
        /// <summary>
        /// Starts at Ready, the first of the three KasperCheckState values.
        /// </summary>
        private KasperCheckState _kasperCheckState = KasperCheckState.Ready;
        DispatcherTimer _lastEditingTextCheckTimer = null;

        #region Mention 팝업 인텔리전스 검색
        private DispatcherTimer _searchUsersTimer = null;
        private CancellationTokenSource _searchUsersCancellationTokenSource = null;
        private SuggestHelper _suggestHelper = null;
        #endregion
        #endregion

        #region [Property]
        public static readonly DependencyProperty ResponseProperty; 
        public static readonly DependencyProperty ResponseTextProperty; 
        public static readonly DependencyProperty SuggestResponseProperty; 
        public static readonly DependencyProperty SelectedMentionTargetProperty; 
        public static readonly DependencyProperty MentionSuggestPopupProperty; 
        public static readonly DependencyProperty MentionShortCutButtonProperty;
        public static readonly DependencyProperty IsRequestMentionProperty; 
        public static readonly DependencyProperty IsRequestSendProperty; 
        public static readonly DependencyProperty IsRequestTextProperty; 
        public static readonly DependencyProperty IsTextBoxEmptyProperty; 
        public static readonly DependencyProperty IsIsShowWaterMarkProperty;
        public static readonly DependencyProperty IsShowKasperWaterMarkProperty;
        /// <summary>
        /// Starts at -1, one below index 0, so it names no position in a list until it is set.
        /// </summary>
        private int _kasperRecommandIndex = -1;
        public static readonly DependencyProperty KasperRecommandCommandListProperty;
        public static readonly DependencyProperty KasperRecommandCommandProperty;
        public static readonly DependencyProperty KasperKeywordConvertedProperty;
        public static readonly DependencyProperty UserContextProperty;
        /// <summary>
        /// 대화방 아이디
        /// </summary>
        public static readonly DependencyProperty ConversationIdProperty;
        public static readonly DependencyProperty LastEditingTextProperty;
        public static readonly DependencyProperty ShortCutCommandsProperty;
        #endregion // [Property]

        /// <summary>
        /// TSF 입력 처리시 발생하는 문제 때문에 별도 삽질.
        /// </summary>
        enum MyKeyDownEnum
        {
            /// <summary>
            /// KEY_NONE comes first, so it has the value 0 and is the default of any unset
            /// MyKeyDownEnum.
            /// </summary>
            KEY_NONE,
            KEY_ENTER,
            KEY_SHIFT_ENTER,
            KEY_CTRL_ENTER
        }

        /// <summary>
        /// Holds MyKeyDownEnum values in a list; because the field is readonly, the same list
        /// object stays in place and only its contents can change.
        /// </summary>
        readonly List<MyKeyDownEnum> _queueMyKeyDown = new List<MyKeyDownEnum>();
        /// <summary>
        /// Starts false and is named for marking that text input is being handled.
        /// </summary>
        bool _bProcessing_TextInput = false;


        #region mention 팝업
        ICommand _onMenuCommand = null;
        #endregion

        #region ISupportUITextClear

        /// <summary>
        /// Clearing Document.Blocks removes every paragraph and other block, leaving an empty
        /// FlowDocument that keeps its own settings; an already empty document is left as it is.
        /// </summary>
        public void ClearAllText()
        {
            Document.Blocks.Clear();
        }

        /// <summary>
        /// Calls both Focus(), for the element's focus, and Keyboard.Focus, for keyboard focus; the
        /// results of both are discarded, so a refused focus is not reported.
        /// </summary>
        public void SetFocus()
        {
            Focus();
            Keyboard.Focus(this);
        }
        #endregion
    }
}

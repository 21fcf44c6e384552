/*
 * Declares groups of enum members that name screen views and user actions across the chat room,
 * the main window tabs, the image editor and viewer, workspace setup, account linking and unified
 * search, plus two failure cases. Each enum covers one screen, popup or tab, and most begin with
 * PAGE_VIEW for the screen itself, followed by CLICK_, RIGHT_CLICK_ or similar members for actions
 * taken there. Every member carries a DescriptionAttribute with a Korean display label, so one
 * member yields an ASCII name through ToString and a readable label through reflection on its
 * field. No enum sets explicit values, so each member's number is its zero-based position within
 * its own enum.
 */
using System.ComponentModel;

namespace BizTalk.Tiara
{
    /// <summary>
    /// Chat room window events: opening the room, header buttons, the more-menu, bubble menus,
    /// input-area buttons, screen capture, the notice banner, bubble content and failed sends.
    /// Values follow declaration order: PAGE_VIEW is 0, CLICK_COMMON_SEARCH 1 and CLICK_REACTION 2.
    /// Inserting a member above CLICK_REACTION would make it 3 and shift every later member by one,
    /// which matters wherever numbers rather than names are stored or compared. Adding new members
    /// at the end keeps existing values.
    /// </summary>
    public enum Conversation
    {
        /// <summary>
        /// The label means chat room. PAGE_VIEW recurs as a member name in most enums here, so only
        /// the enum type tells one screen's view from another's.
        /// </summary>
        [Description("채팅방")]
        PAGE_VIEW,

        [Description("통합검색 버튼 클릭")]
        CLICK_COMMON_SEARCH,

        [Description("이모지반응 클릭")]
        CLICK_REACTION,

        [Description("화상회의 클릭")]
        CLICK_VIDEO_CONFERENCE,

        [Description("알림 버튼 클릭")]
        CLICK_ALARM_ON_OFF,

        [Description("모아보기 버튼 클릭")]
        CLICK_SHOW_ALL_CONTENTS,

        /// <summary>
        /// Labels with the 더보기_ prefix belong to the more-menu, and their members use the
        /// CLICK_MENU_ prefix.
        /// </summary>
        [Description("더보기_대화상대 초대 클릭")]
        CLICK_MENU_INVITE,

        [Description("더보기_항상 위에 두기 클릭")]
        CLICK_MENU_ALWAYS_ON_TOP,

        [Description("더보기_AI 어시스턴트 클릭")]
        CLICK_MENU_SHOW_AI,

        [Description("더보기_알림 클릭")]
        CLICK_MENU_ALARM_ON_OFF,

        [Description("더보기_공지 클릭")]
        CLICK_MENU_NOTICE,

        [Description("더보기_사진 모아보기 클릭")]
        CLICK_MENU_IMAGE_VIEW,

        [Description("더보기_파일 모아보기 클릭")]
        CLICK_MENU_FILES_VIEW,

        [Description("더보기_채팅방 설정 클릭")]
        CLICK_MENU_SHOW_CONFIG,

        [Description("더보기_채팅방 나가기 클릭")]
        CLICK_MENU_EXIT,

        /// <summary>
        /// This member shares the CLICK_MENU_ prefix with the more-menu items, but its label places
        /// it in the bubble menu (말풍선 메뉴). Group events by the label, not by the name prefix.
        /// </summary>
        [Description("말풍선 메뉴_이모지반응 클릭")]
        CLICK_MENU_REACTION,

        /// <summary>
        /// Labels with the 말풍선 우클릭_ prefix belong to the bubble right-click menu, and their members
        /// use CLICK_MESSAGE_MENU_. This run is not contiguous: CLICK_MESSAGE_MENU_DELETE is
        /// declared further down, after the input-area members.
        /// </summary>
        [Description("말풍선 우클릭_이모지 반응한 멤버 클릭")]
        CLICK_MESSAGE_MENU_OPEN_REACTION,

        [Description("말풍선 우클릭_안 읽은 멤버 확인 클릭")]
        CLICK_MESSAGE_MENU_UNREAD,

        [Description("말풍선 우클릭_할 일 추가 클릭")]
        CLICK_MESSAGE_MENU_CREATE_TASK,

        [Description("말풍선 우클릭_복사 클릭")]
        CLICK_MESSAGE_MENU_COPY,

        [Description("말풍선 우클릭_폴더 열기 클릭")]
        CLICK_MESSAGE_MENU_OPEN_FOLDER,

        [Description("말풍선 우클릭_저장 클릭")]
        CLICK_MESSAGE_MENU_DOWNLOAD,

        [Description("말풍선 우클릭_답장 클릭")]
        CLICK_MESSAGE_MENU_REPLY,

        [Description("말풍선 우클릭_전달 클릭")]
        CLICK_MESSAGE_MENU_FORWARD,

        [Description("말풍선 우클릭_나에게 클릭")]
        CLICK_MESSAGE_MENU_FORWARD_ME,

        [Description("말풍선 우클릭_번역 클릭")]
        CLICK_MESSAGE_MENU_TRANSLATE,

        [Description("말풍선 우클릭_공지 클릭")]
        CLICK_MESSAGE_MENU_NOTICE,

        [Description("언리드카운트 클릭")]
        CLICK_MESSAGE_CLICK_UNREAD,

        [Description("AI어시스턴트 클릭")]
        CLICK_AI_ASSISTANT,

        [Description("AI어시스턴트 키보드 입력")]
        TEXT_INPUT_AI_ASSISTANT,

        [Description("이모티콘 클릭")]
        CLICK_EMOTICON,

        [Description("파일첨부 클릭")]
        CLICK_ATTACH_FILE,

        [Description("멘션 클릭")]
        CLICK_MENTION,

        /// <summary>
        /// Three replies are kept apart by their labels. This one is the bubble menu reply,
        /// CLICK_MESSAGE_MENU_REPLY is the right-click reply, and CLICK_MESSAGE_REPLY_CLICK is a
        /// click on reply content inside a bubble.
        /// </summary>
        [Description("말풍선 메뉴_답장 클릭")]
        CLICK_MESSAGE_POPUP_REPLY,

        [Description("말풍선 우클릭_삭제 클릭")]
        CLICK_MESSAGE_MENU_DELETE,

        [Description("입력창 잠금 해제 클릭")]
        CLICK_UNLOCK_CONVERSATION_INPUT,

        /// <summary>
        /// Capture starts come in four members: a cropped area or the full screen, each with the
        /// window shown or hidden (창 보이기 / 창 숨기기). The four members after them are the cancel,
        /// copy, save and send actions on the result.
        /// </summary>
        [Description("화면캡처_영역 지정(창 보이기)")]
        CLICK_CROP_CAPTURE_SHOW,

        [Description("화면캡처_영역 지정(창 숨기기)")]
        CLICK_CROP_CAPTURE_HIDE,

        [Description("화면캡처_전체 화면(창 보이기)")]
        CLICK_FULL_CAPTURE_SHOW,

        [Description("화면캡처_전체 화면(창 숨기기)")]
        CLICK_FULL_CAPTURE_HIDE,

        [Description("화면캡처_취소")]
        CLICK_CAPTURE_CANCEL,

        [Description("화면캡처_복사")]
        CLICK_CAPTURE_COPY,

        [Description("화면캡처_저장")]
        CLICK_CAPTURE_SAVE,

        [Description("화면캡처_전송")]
        CLICK_CAPTURE_SEND,

        [Description("참여 멤버 목록 클릭")]
        CLICK_MEMBER_POPUP,

        /// <summary>
        /// Notice banner actions. CLICK_NOTICE_NOMAL is the collapse action (접기),
        /// CLICK_NOTICE_CLOSE is "don't open again", and CLICK_NOTICE_FLOATING is "fold away".
        /// </summary>
        [Description("공지_내용 클릭")]
        CLICK_NOTICE,

        [Description("공지_펼치기 클릭")]
        CLICK_NOTICE_EXPAND,

        [Description("공지_접기 클릭")]
        CLICK_NOTICE_NOMAL,

        [Description("공지_다시 열지 않음 클릭")]
        CLICK_NOTICE_CLOSE,

        [Description("공지_접어두기 클릭")]
        CLICK_NOTICE_FLOATING,

        [Description("공지_아이콘 클릭")]
        CLICK_NOTICE_BANNER,

        /// <summary>
        /// Labels with the 말풍선_ prefix are clicks on content inside a bubble, such as a notice,
        /// reply, mention, URL, mail or app, rather than menu items.
        /// </summary>
        [Description("말풍선_공지 클릭")]
        CLICK_MESSAGE_NOTICE_CLICK,

        [Description("말풍선_답장 클릭")]
        CLICK_MESSAGE_REPLY_CLICK,

        [Description("말풍선_멘션 클릭")]
        CLICK_MESSAGE_MENTION_CLICK,

        [Description("말풍선_URL 링크 클릭")]
        CLICK_MESSAGE_URL_CLICK,

        [Description("말풍선_메일 클릭")]
        CLICK_MESSAGE_MAIL_CLICK,

        [Description("말풍선_APP 클릭")]
        CLICK_MESSAGE_APP_CLICK,

        [Description("맨 아래로 버튼 클릭")]
        CLICK_JUMP_TO_BOTTOM,

        [Description("새 메시지 배너 클릭")]
        CLICK_NEW_MESSAGE_PREVIEW,

        [Description("캘린더 클릭")]
        CLICK_CALENDAR,

        [Description("블록킷_버튼 클릭")]
        CLICK_BLOCKKIT_BUTTON,

        [Description("블록킷_URL 링크 클릭")]
        CLICK_BLOCKKIT_LINK,

        [Description("블록킷_section block 클릭")]
        CLICK_BLOCKKIT_SECTION,

        [Description("전송 클릭")]
        CLICK_SEND,

        /// <summary>
        /// Going by their labels, these two act on a bubble whose send failed.
        /// </summary>
        [Description("말풍선_전송실패_재전송 클릭")]
        CLICK_DRAFT_RESEND,

        [Description("말풍선_전송실패_삭제 클릭")]
        CLICK_DRAFT_DELETE,
    }

    /// <summary>
    /// This enum starts with PAGE_LINK instead of PAGE_VIEW. Its label names the chat room URL link
    /// context.
    /// </summary>
    public enum ConversationLink
    {
        [Description("채팅방_URL 링크")]
        PAGE_LINK,

        [Description("URL 링크 클릭")]
        CLICK_URL,
    }

    public enum ConversationNotice
    {
        [Description("채팅방_공지 모아보기")]
        PAGE_VIEW,

        [Description("공지 삭제 클릭")]
        CLICK_REMOVE,

        [Description("공지 목록 클릭")]
        CLICK_JUMP,
    }

    public enum Conversation_EmoticonSelector
    {
        [Description("채팅방_이모티콘창")]
        PAGE_VIEW,

        [Description("채팅방_이모티콘 계정연결 클릭")]
        CLICK_ACCOUNT_LINK,

        [Description("이모티콘 더블클릭")]
        CLICK_DOUBLE_CLICK,
    }

    /// <summary>
    /// The four Conversation_Settings_Tab_ enums each stand for one tab of the chat room settings,
    /// and each has its own PAGE_VIEW. The Space tab has nothing else.
    /// </summary>
    public enum Conversation_Settings_Tab_Information
    {
        [Description("채팅방 설정_채팅방 정보")]
        PAGE_VIEW,

        [Description("채방방 정보 저장 클릭")]
        CLICK_SAVE,
    }

    public enum Conversation_Settings_Tab_Manage
    {
        [Description("채팅방 설정_채팅방 관리")]
        PAGE_VIEW,

        [Description("현재 채팅방 알림음 사용 클릭")]
        CLICK_ALARM_SOUND_ONOFF,

        [Description("현재 채팅방 알림음 변경 클릭")]
        CLICK_ALARM_SOUND_CHANGE,

        [Description("배경화면 선택 클릭")]
        CLICK_SELECT_WALLPAPER,

        [Description("현재 채팅방 입력창 잠금 클릭")]
        CLICK_BLOCK_INPUT_ONOFF,
    }

    public enum Conversation_Settings_Tab_OwnerConfig
    {
        [Description("채팅방 설정_방장 설정 기능")]
        PAGE_VIEW,

        [Description("채팅방 초대 허용 클릭")]
        CLICK_ALLOW_INVITE_ONOFF,

        [Description("멤버 내보내기 클릭")]
        CLICK_KICK,

        [Description("방장 위임하기 클릭")]
        CLICK_DELEGATE,
    }

    public enum Conversation_Settings_Tab_Space
    {
        [Description("채팅방 설정_채팅방 스페이스")]
        PAGE_VIEW,
    }

    /// <summary>
    /// The label names the chat room attachment button, even though the type name mentions an input
    /// box.
    /// </summary>
    public enum ConvoInputBox
    {
        [Description("채팅방_첨부버튼")]
        PAGE_VIEW,
    }

    public enum ConvoSide
    {
        [Description("채팅방_사이드바")]
        PAGE_VIEW,

        /// <summary>
        /// This label is identical to Conversation.CLICK_AI_ASSISTANT, so the label alone cannot
        /// show which enum an event came from.
        /// </summary>
        [Description("AI어시스턴트 클릭")]
        CLICK_AI,
    }

    public enum ConvoUsersReaction
    {
        [Description("채팅방_이모지 반응한 멤버")]
        PAGE_VIEW,

        [Description("이모지 탭 클릭")]
        CLICK_TAB,
    }

    public enum ConvoUsersUnread
    {
        [Description("채팅방_안 읽은 멤버 확인")]
        PAGE_VIEW,

        [Description("읽음 탭 클릭")]
        CLICK_TAB_READ,

        [Description("안 읽음 탭 클릭")]
        CLICK_TAB_UNREAD,
    }

    /// <summary>
    /// CreateConnectKakaoAccount, DirectLinkConnectKakaoAccount and LoginConnectKakaoAccount have
    /// the same three member names. Only the enum type and the label prefix (개설_, Direct_, 로그인_)
    /// separate the entry points.
    /// </summary>
    public enum CreateConnectKakaoAccount
    {
        [Description("개설_카카오 계정 연결 안내")]
        PAGE_VIEW,

        [Description("개설_카카오 계정 연결하기")]
        CLICK_CONNECT_KAKAOACCOUNT,

        [Description("개설_다시 보지 않기")]
        CLICK_NOT_SEEING_AGAIN,
    }

    public enum CreateWorkSpace
    {
        [Description("개설_워크스페이스명 입력")]
        PAGE_VIEW,
    }

    public enum DirectLinkConnectKakaoAccount
    {
        [Description("Direct_카카오 계정 연결 안내")]
        PAGE_VIEW,

        [Description("Direct_카카오 계정 연결하기")]
        CLICK_CONNECT_KAKAOACCOUNT,

        [Description("Direct_다시 보지 않기")]
        CLICK_NOT_SEEING_AGAIN,
    }

    /// <summary>
    /// Its label "멤버" is the same as MainTabMember.PAGE_VIEW, so the two screens differ only by
    /// enum type.
    /// </summary>
    public enum FavoriteList
    {
        [Description("멤버")]
        PAGE_VIEW,
    }

    public enum FinishedCreateWorkSpace
    {
        [Description("개설_스페이스 생성 완료안내")]
        PAGE_VIEW,

        [Description("초대하기 버튼 클릭")]
        CLICK_INVITE_MEMBER,

        [Description("초대 건너뛰기 버튼 클릭")]
        CLICK_SKIP_INVIT_EMEMBER,
    }

    /// <summary>
    /// Most members are tool or command clicks. DRAWING and DRAWING_REMOVE are not clicks: their
    /// labels name drawing and deleting a drawing.
    /// </summary>
    public enum ImageEditor
    {
        [Description("사진 편집")]
        PAGE_VIEW,

        [Description("닫기 클릭")]
        CLICK_CLOSE,

        [Description("실행 취소 클릭")]
        CLICK_UNDO,

        [Description("다시 실행 클릭")]
        CLICK_REDO,

        [Description("편집 초기화 클릭")]
        CLICK_RESET,

        [Description("이동 클릭")]
        CLICK_SELECT,

        [Description("텍스트 클릭")]
        CLICK_TEXT,

        [Description("모자이크 클릭")]
        CLICK_MASKING,

        [Description("펜 클릭")]
        CLICK_PEN,

        [Description("형광펜 클릭")]
        CLICK_HIGHLIGHTER_PEN,

        [Description("도형 클릭")]
        CLICK_SHAPE,

        [Description("색상 선택 클릭")]
        CLICK_COLOR,

        [Description("드로잉")]
        DRAWING,

        [Description("드로잉 삭제")]
        DRAWING_REMOVE,

        [Description("복사 클릭")]
        CLICK_COPY,

        [Description("저장 클릭")]
        CLICK_SAVE,

        [Description("전송 클릭")]
        CLICK_SEND,

        [Description("취소 클릭")]
        CLICK_CANCEL,
    }

    /// <summary>
    /// Image viewer actions. Zoom out, zoom in, rotate, original size and fit to window are
    /// separate members, not one parameterised action.
    /// </summary>
    public enum ImageViewer
    {
        [Description("사진 보기")]
        PAGE_VIEW,

        [Description("모아보기 클릭")]
        CLICK_ALL_CONTENTS,

        [Description("저장 클릭")]
        CLICK_SAVE,

        [Description("전달 클릭")]
        CLICK_FORWARD,

        [Description("축소 클릭")]
        CLICK_ZOOMOUT,

        [Description("확대 클릭")]
        CLICK_ZOOMIN,

        [Description("회전 클릭")]
        CLICK_ROTATION,

        [Description("원본 크기 클릭")]
        CLICK_ORIGINAL,

        [Description("창에 맞추기 클릭")]
        CLICK_FIT_WINDOW,
    }

    public enum InviteSpaceMember
    {
        [Description("멤버 초대")]
        PAGE_VIEW,

        [Description("초대 링크 만들기 클릭")]
        CLICK_CREATE,

        [Description("복사 클릭")]
        CLICK_COPY,

        [Description("삭제 클릭")]
        CLICK_REMOVE,
    }

    public enum JoinedMemberList
    {
        [Description("대화방 참여 멤버 목록")]
        PAGE_VIEW,

        [Description("대화상대 초대 클릭")]
        CLICK_INVITE,
    }

    /// <summary>
    /// Its single member labels a failed token refresh for a Kakao account. It has no PAGE_VIEW.
    /// </summary>
    public enum KakaoAccountInfo
    {
        [Description("카카오 계정 토큰 갱신 실패")]
        REFRESH_TOKEN_FAILURE,
    }

    /// <summary>
    /// These labels are short English names for data items, such as an error message, rather than
    /// screens or actions. They sit beside the single failure member in KakaoAccountInfo.
    /// </summary>
    public enum KakaoAccountInfoMeta
    {
        [Description("Error message")]
        ERROR_CODE,

        [Description("Account EX")]
        ACCOUNT_EX_TIME,

        [Description("Refresh TK")]
        REFRESH_TK,

        [Description("Refresh EX")]
        REFRESH_EX_TIME,
    }

    /// <summary>
    /// Like ConversationLink, this enum uses a PAGE_ member other than PAGE_VIEW. Its labels cover
    /// a URL preview bubble in the chat room and a click on it.
    /// </summary>
    public enum LinkScrap
    {
        [Description("채팅방_URL 미리보기 말풍선")]
        PAGE_LINKSCRAP,

        [Description("URL 미리보기 말풍선 클릭")]
        CLICK_LINKSCRAP,
    }

    public enum LoginConnectKakaoAccount
    {
        [Description("로그인_카카오 계정 연결 안내")]
        PAGE_VIEW,

        [Description("로그인_카카오 계정 연결하기")]
        CLICK_CONNECT_KAKAOACCOUNT,

        [Description("로그인_다시 보지 않기")]
        CLICK_NOT_SEEING_AGAIN,
    }

    /// <summary>
    /// Main window events. Labels with the 환경설정_ prefix are settings menu entries, and the rest are
    /// window-level controls such as the menu expander, search, workspace switch and logo.
    /// </summary>
    public enum Main
    {
        [Description("메인")]
        PAGE_VIEW,

        [Description("조직도 클릭")]
        CLICK_ORGANIZATION,

        [Description("알림 클릭")]
        CLICK_ALARM,

        [Description("환경설정_환경설정 클릭")]
        CLICK_SETTING,

        [Description("환경설정_버전정보 클릭")]
        CLICK_VERSION_INFO,

        [Description("환경설정_잠금모드 클릭")]
        CLICK_LOCK_MODE,

        [Description("환경설정_로그아웃 클릭")]
        CLICK_LOGOUT,

        [Description("환경설정_종료 클릭")]
        CLICK_EXIT,

        [Description("메뉴 펼접 클릭")]
        CLICK_GNB_EXPAND,

        /// <summary>
        /// The same label appears on Conversation, MainTabMember and MainTabMore members named
        /// CLICK_COMMON_SEARCH. Each enum's own numbering gives these members different values.
        /// </summary>
        [Description("통합검색 버튼 클릭")]
        CLICK_COMMON_SEARCH,

        [Description("워크스페이스 클릭")]
        CLICK_SWITCH_WORKSPACE,

        [Description("로고 영역 클릭")]
        CLICK_LOGO,
    }

    public enum MainSwitchWorkspacePopup
    {
        [Description("전환 목록")]
        PAGE_VIEW,

        [Description("워크스페이스 클릭")]
        CLICK_WORKSPACE,

        [Description("다른 워크스페이스 로그인 클릭")]
        CLICK_LOGIN_OTHER_WORKSPACE,
    }

    public enum MainTabBot
    {
        [Description("Bot")]
        PAGE_VIEW,

        [Description("봇_상세 클릭")]
        CLICK_BOT,

        [Description("봇_관리 클릭")]
        CLICK_MANAGE,
    }

    /// <summary>
    /// Chat list tab events: sort orders, creating a chat, right-click menu items, and a
    /// double-click that enters a room. The blank line inside the list has no effect on numbering.
    /// </summary>
    public enum MainTabConversation
    {
        [Description("채팅")]
        PAGE_VIEW,

        [Description("정렬_최신 메시지 순 클릭")]
        CLICK_SORT_RECENT,

        [Description("정렬_안 읽은 메시지 순 클릭")]
        CLICK_SORT_UNREAD,

        [Description("새 채팅방 클릭")]
        CLICK_CREATE_CHAT,

        [Description("우클릭_채팅방 열기 클릭")]
        CLICK_MENU_OPEN_CHAT,

        [Description("우클릭_채팅방 상단 고정 클릭")]
        CLICK_MENU_PIN,

        [Description("우클릭_채팅방 알림 클릭")]
        CLICK_MENU_ALARM,


        [Description("우클릭_읽음 클릭")]
        CLICK_MENU_READ,

        [Description("우클릭_채팅방 나가기 클릭")]
        CLICK_MENU_LEAVE,

        [Description("채팅방 더블클릭")]
        CLICK_ENTER_CHATROOM,

        [Description("우클릭_채팅방 입력창 잠금 클릭")]
        CLICK_BLOCK_INPUT,
    }

    public enum MainTabLink
    {
        [Description("Apps")]
        PAGE_VIEW,

        /// <summary>
        /// CLICK_Apps is mixed case, and ToString returns exactly "CLICK_Apps". Any comparison of
        /// member names as strings must match that case.
        /// </summary>
        [Description("바로가기_앱 클릭")]
        CLICK_Apps,

        [Description("바로가기_관리 클릭")]
        CLICK_MANAGE,
    }

    public enum MainTabMember
    {
        [Description("멤버")]
        PAGE_VIEW,

        [Description("통합검색 버튼 클릭")]
        CLICK_COMMON_SEARCH,

        [Description("초대팝업_멤버 초대 클릭")]
        CLICK_INVITE,

        [Description("초대팝업_다음에 클릭")]
        CLICK_NEXT,
    }

    /// <summary>
    /// More tab events. Besides settings and help entries, it covers invitation, admin service,
    /// device approval, recovery key and space key actions.
    /// </summary>
    public enum MainTabMore
    {
        [Description("더보기")]
        PAGE_VIEW,

        [Description("공지사항 클릭")]
        CLICK_NOTICE,

        [Description("버전정보 클릭")]
        CLICK_VERSION,

        [Description("통합검색 버튼 클릭")]
        CLICK_COMMON_SEARCH,

        [Description("파일함 클릭")]
        CLICK_FILEBOX,

        [Description("환경설정 클릭")]
        CLICK_SETTING,

        [Description("고객센터 클릭")]
        CLICK_SUPPORT,

        [Description("멤버 초대하기 클릭")]
        CLICK_INVITE_SPACE_MEMBER,

        [Description("관리자 서비스 클릭")]
        CLICK_ADMIN_SERVICE,

        [Description("기기 인증 승인 클릭")]
        CLICK_APPROVE_DEVICE_AUTH,

        [Description("준비 중인 기능 클릭")]
        CLICK_LOADMAP,

        [Description("복구키 재발급 클릭")]
        CLICK_REISSUE_RECOVERY_KEY,

        [Description("복구키 등록 클릭")]
        CLICK_REGISTER_RECOVERY_KEY,

        [Description("스페이스키 내보내기")]
        CLICK_EXPORT_SPACE_KEY,

        [Description("도움말 클릭")]
        CLICK_HELP,

        [Description("계정 클릭")]
        CLICK_ACCOUNT,

        [Description("보안 클릭")]
        CLICK_SECURITY,

        [Description("채팅 클릭")]
        CLICK_CHAT,

        [Description("알림 클릭")]
        CLICK_ALARM,
    }

    public enum MainTabTask
    {
        [Description("할 일")]
        PAGE_VIEW,

        [Description("할 일 탭 클릭")]
        CLICK_TAB_OPENED,

        [Description("완료한 일 탭 클릭")]
        CLICK_TAB_CLOSED,

        [Description("할 일 추가 버튼 클릭")]
        CLICK_CREATE,

        /// <summary>
        /// RIGHT_CLICK_ members come from the task context menu. CLICK_TAB_DONE and
        /// CLICK_TAB_UNDONE further down are direct clicks that mark a task done or not done.
        /// </summary>
        [Description("우클릭_할 일 상세 클릭")]
        RIGHT_CLICK_DETAIL,

        [Description("우클릭_할 일 완료 클릭")]
        RIGHT_CLICK_DONE,

        [Description("우클릭_할 일 미완료 클릭")]
        RIGHT_CLICK_UNDONE,

        [Description("우클릭_할 일 삭제 클릭")]
        RIGHT_CLICK_DELETE,

        [Description("할 일 완료 클릭")]
        CLICK_TAB_DONE,

        [Description("할 일 미완료 클릭")]
        CLICK_TAB_UNDONE,

        [Description("할 일 더블클릭")]
        CLICK_OPEN_DETAIL,
    }

    /// <summary>
    /// Its single member labels a failure to parse a message bubble. MessageCreateMeta below names
    /// the message type and block types as data items rather than events.
    /// </summary>
    public enum MessageCreate
    {
        [Description("메시지 버블 파싱 실패")]
        CREATE_MESSAGE_FAILURE,
    }

    public enum MessageCreateMeta
    {
        [Description("메시지 타입")]
        MESSAGE_TYPE,

        [Description("블록들 타입")]
        BLOCKS_TYPE,
    }

    /// <summary>
    /// Collection view events for the photo and file tabs. Each kind has a double-click plus
    /// right-click forward, save and show-in-chat actions, with open folder for photos and open
    /// file for files.
    /// </summary>
    public enum ContentsView
    {
        [Description("모아보기")]
        PAGE_VIEW,

        [Description("사진 탭 클릭")]
        CLICK_MEDIA_TAB,

        [Description("파일 탭 클릭")]
        CLICK_FILE_TAB,

        [Description("사진 더블클릭")]
        DOUBLE_CLICK_MEDIA,

        [Description("사진 우클릭_전달 클릭")]
        RIGHT_CLICK_MEDIA_FORWARD,

        [Description("사진 우클릭_저장 클릭")]
        RIGHT_CLICK_MEDIA_SAVE,

        [Description("사진 우클릭_폴더 열기 클릭")]
        RIGHT_CLICK_MEDIA_OPEN_FOLDER,

        [Description("사진 우클릭_대화보기 클릭")]
        RIGHT_CLICK_MEDIA_SHOW_CHATROOM,

        [Description("파일 더블클릭")]
        DOUBLE_CLICK_FILE,

        [Description("파일 우클릭_전달 클릭")]
        RIGHT_CLICK_FILE_FORWARD,

        [Description("파일 우클릭_저장 클릭")]
        RIGHT_CLICK_FILE_SAVE,

        [Description("파일 우클릭_파일 열기 클릭")]
        RIGHT_CLICK_FILE_OPEN_FILE,

        [Description("파일 우클릭_대화보기 클릭")]
        RIGHT_CLICK_FILE_SHOW_CHATROOM,
    }

    /// <summary>
    /// The CommonSearchTab enums each stand for one unified search tab. The all tab repeats the
    /// member tab's right-click members, but its labels carry a 멤버컬렉션_ prefix marking the member
    /// section within the all tab.
    /// </summary>
    public enum CommonSearchTabAll {
		[Description("통합검색_전체탭")]
		PAGE_VIEW,
		[Description("멤버컬렉션_우클릭_채팅하기")]
		RIGHT_CLICK_CONVERSATION,
		[Description("멤버컬렉션_우클릭_프로필보기")]
		RIGHT_CLICK_SHOWPROFILE,
		[Description("멤버컬렉션_우클릭_즐겨찾기")]
		RIGHT_CLICK_FAVORITE,
    }

    /// <summary>
    /// The chat room, file and message search tabs record only their PAGE_VIEW.
    /// </summary>
    public enum CommonSearchTabConversation {
		[Description("통합검색_채팅방탭")]
		PAGE_VIEW,
    }

    public enum CommonSearchTabFile {
		[Description("통합검색_파일탭")]
		PAGE_VIEW,
    }

    public enum CommonSearchTabMember {
		[Description("통합검색_멤버탭")]
		PAGE_VIEW,
		[Description("우클릭_채팅하기")]
		RIGHT_CLICK_CONVERSATION,
		[Description("우클릭_프로필보기")]
		RIGHT_CLICK_SHOWPROFILE,
		[Description("우클릭_즐겨찾기")]
		RIGHT_CLICK_FAVORITE,
    }

    public enum CommonSearchTabMessage {
		[Description("통합검색_메시지탭")]
		PAGE_VIEW,
    }
}

/*
 * Groups labels by screen. Each enum covers one screen, popup or flow, and its members'
 * Description attributes hold Korean text naming either the screen itself, by convention in a
 * PAGE_VIEW member, or an action on it such as a click. Member names like PAGE_VIEW, CLICK_LOGOUT
 * and CLICK_FAVORITE repeat across enums, so always qualify them with the enum type. A few enums
 * hold short codes instead of Korean labels.
 */
using System.ComponentModel;

namespace BizTalk.Tiara
{
    public enum MyProfile
    {
        /// <summary>
        /// PAGE_VIEW is declared first, and so has value 0, in every enum that has it except
        /// SuggestAction, where KEY precedes it and PAGE_VIEW is 1.
        /// </summary>
        [Description("내 프로필")] PAGE_VIEW,
        [Description("내 프로필 공유")] CLICK_PROFILE_LINK
    }
    public enum MyProfileLink
    {
        [Description("나의 프로필 링크 화면")] PAGE_VIEW,
        [Description("내 프로필 링크_복사")] CLICK_COPY_LINK,
        [Description("내 프로필 링크_이메일 공유")] CLICK_SHARE_LINK_EMAIL,
        [Description("내 프로필 링크_삭제")] CLICK_DELETE_LINK
    }
    public enum NetworkDiagnosis
    {
        [Description("네트워크 진단")] PAGE_VIEW,
        [Description("연결실패")] FAIL
    }
    public enum Organization
    {
        [Description("조직도")] PAGE_VIEW,
        [Description("통합검색 버튼 클릭")] CLICK_COMMON_SEARCH,
        [Description("내 소속 버튼 클릭")] CLICK_MY_DEPARTMENT,
        [Description("조직 즐겨찾기 클릭")] CLICK_DEPT_FAVORITE,
        /// <summary>
        /// This text is identical to Profile.CLICK_FAVORITE's, so the label alone cannot tell the
        /// two screens apart; the enum type has to travel with it.
        /// </summary>
        [Description("즐겨찾기 버튼 클릭")] CLICK_FAVORITE,
        [Description("조직 브레드크럼 클릭")] CLICK_BREADCRUMBS,
        [Description("조직 트리 클릭")] CLICK_TREE_NAVIGATE,
        [Description("멤버 즐겨찾기 클릭")] CLICK_MEMBER_LIST_FAVORITE,
        [Description("채팅방 생성_아이콘 클릭")] CLICK_CREATE_CONVERSATION,
    }
    public enum Organization_Suggest
    {
        [Description("조직도_검색창_서제스트")] PAGE_VIEW
    }
    public enum Profile
    {
        [Description("프로필")] PAGE_VIEW,
        [Description("프로필 사진 클릭")] CLICK_PROFILE_IMAGE,
        [Description("즐겨찾기 버튼 클릭")] CLICK_FAVORITE,
        [Description("내 프로필 수정 클릭")] CLICK_EDIT_PROFILE,
        [Description("나와의 채팅 클릭")] CLICK_CHAT_MYSELF,
        [Description("1:1 채팅 버튼 클릭")] CLICK_CHAT_ONEONONE,
        [Description("함께 있는 채팅방 버튼 클릭")] CLICK_LIST_CONVERSATION_ROOMS,
        [Description("소속 필드 클릭")] CLICK_SHOW_ORGANIZATION,
    }
    public enum SearchRecentKeyword
    {
        [Description("검색창_최근 검색어")] PAGE_VIEW,
        [Description("최근 검색어 클릭")] CLICK_ITEM
    }
    public enum SearchResult
    {
        [Description("검색 결과")] PAGE_VIEW
    }
    public enum SelectMember
    {
        [Description("대화상대 선택")] PAGE_VIEW
    }

    public enum SelectMemberPicker
    {
        [Description("대화상대 선택 화면")] PAGE_VIEW,
        [Description("대화상대 선택_나의 프로필 공유하기")] CLICK_PROFILELINK
    }

    public enum SettingAccount
    {
        [Description("환경설정_계정")] PAGE_VIEW
    }
    public enum SettingAdvance
    {
        [Description("환경설정_고급")] PAGE_VIEW
    }
    public enum SettingAlarm
    {
        [Description("환경설정_알림")] PAGE_VIEW,
        [Description("알림 사용 클릭")] CLICK_ISALARM,
        [Description("알림 팝업 설정 클릭")] CLICK_DISPLAY_CONFIG,
        [Description("소리 알림 사용 클릭")] CLICK_ISALARM_SOUND,
        [Description("소리 알림 변경 클릭")] CLICK_SOUND_ITEM,
        [Description("모바일 알림 설정 클릭")] CLICK_MOBILE_ALARM_CONFIG
    }
    public enum SettingConversation
    {
        [Description("환경설정_채팅")] PAGE_VIEW,
        [Description("단축키 보기 클릭")] CLICK_OPEN_SHORTCUT,
        [Description("다운로드 경로 변경 클릭")] CLICK_DOWNLOAD_PATH_CHANGE,
        [Description("배경화면 변경 클릭")] CLICK_OPEN_COLOR_SELECTOR,
        [Description("모든 채팅방에 적용하기 클릭")] CLICK_APPLY_TO_ALL,
        [Description("캐시 데이터 삭제 클릭")] CLICK_DELETE_CACHE_DATA,
    }
    public enum SettingDeveloperLab
    {
        [Description("환경설정_Lab")] PAGE_VIEW
    }
    public enum SettingGeneral
    {
        [Description("환경설정_일반")] PAGE_VIEW,
        /// <summary>
        /// The enums share logout wording in several forms: CLICK_LOGOUT's text in this enum
        /// matches SignInDeviceAuthentication.CLICK_LOGOUT exactly, while SignInMyWorkSpace and
        /// Tray put a prefix before the same words.
        /// </summary>
        [Description("PC 시작 시 자동 실행 클릭")] CLICK_ISAUTO_RUN,
        [Description("앱 실행 시 자동 로그인 클릭")] CLICK_ISAUTO_LOGIN,
        [Description("로그아웃 클릭")] CLICK_LOGOUT,
    }
    public enum SettingProfile
    {
        [Description("환경설정_프로필")] PAGE_VIEW,
        [Description("내 프로필 수정 클릭")] CLICK_EDIT
    }
    public enum SettingSecurity
    {
        [Description("환경설정_보안")] PAGE_VIEW,
        [Description("잠금모드 암호 설정 클릭")] CLICK_SET_PINCODE,
        [Description("잠금모드 암호 변경 클릭")] CLICK_MODIFY_PINCODE,
        [Description("잠금모드 암호 초기화 클릭")] CLICK_RESET_PINCODE,
        [Description("PC 미사용 시 자동 잠금모드 클릭")] CLICK_ENABLE_IDEL_LOCKMODE,
        [Description("자동 잠금 시간 설정 클릭")] CLICK_LOCKMODE_TIME
    }
    public enum SettingUsage
    {
        [Description("환경설정_사용량")] PAGE_VIEW
    }
    public enum SignInDeviceAuthentication
    {
        [Description("로그인_기기인증 요청")] PAGE_VIEW,
        [Description("알림 재전송 클릭")] CLICK_RESEND,
        [Description("다른 방법으로 인증할게요 클릭")] CLICK_TO_ADMIN,
        [Description("복구키로 인증할게요 클릭")] CLICK_BY_RESTOREKEY,
        [Description("로그아웃 클릭")] CLICK_LOGOUT,
    }
    public enum SignInDeviceAuthenticationByRestoreKey
    {
        [Description("로그인_복구키로 인증")] PAGE_VIEW,
        [Description("복구키로 인증 클릭")] CLICK_SUMMIT,
        [Description("복구키가 무엇인가요 클릭")] CLICK_HELP
    }
    public enum SignInDeviceAuthenticationToAdmin
    {
        [Description("로그인_관리자에게 인증 요청")] PAGE_VIEW,
        [Description("요청 취소 클릭")] CLICK_CANCEL
    }
    public enum SignInEmail
    {
        [Description("로그인_이메일입력")] PAGE_VIEW,
        [Description("새 워크스페이스 만들기 클릭")] CLICK_CREATE_WORKSPACE,
    }
    public enum SignInMyWorkSpace
    {
        [Description("로그인_내 워크스페이스")] PAGE_VIEW,
        [Description("워크스페이스 클릭")] CLICK_SELECT_WORKSPACE,
        [Description("메일 인증 초기화 클릭")] CLICK_RESET_IDENTIFY_VERIFICATION,
        [Description("워크스페이스 찾기 클릭")] CLICK_VERIFY_OTHER_IDENTIFY_VERIFICATION,
        /// <summary>
        /// This text ends with a space before the closing quote, so any exact comparison against it
        /// must include that space.
        /// </summary>
        [Description("더보기_전체 메일 인증 초기화 클릭 ")] CLICK_RESET_ALL_IDENTIFY_VERIFICATION,
        [Description("더보기_로그아웃 클릭")] CLICK_LOGOUT,
    }
    public enum SignInPassCode
    {
        [Description("로그인_인증번호입력")] PAGE_VIEW,
        [Description("인증번호 재발송 클릭")] CLICK_RESEND_VERIFICATION_CODE
    }
    /// <summary>
    /// Has no PAGE_VIEW; both members carry snake_case codes rather than Korean labels.
    /// </summary>
    public enum Start
    {
        [Description("dynamic_link")] DYNAMIC_LINK,
        [Description("fail_to_get_deep_link")] FAIL_DEEP_LINK
    }
    public enum StoreRecoveryKey
    {
        [Description("개설_복구키 발급")] PAGE_VIEW
    }
    public enum SuggestAction
    {
        /// <summary>
        /// KEY's text is a camelCase identifier, unlike the Korean labels of its siblings.
        /// </summary>
        [Description("theSuggestBox")] KEY,
        [Description("검색창_서제스트")] PAGE_VIEW,
        [Description("멤버조직 더블클릭")] CLICK_MEMBER_ITEM,
        [Description("채팅방 더블클릭")] CLICK_CONVERSATION_ITEM
    }
    /// <summary>
    /// MEMBER_ONLY maps to ud and CONV_ONLY to chat, the same fragments that end MetaKey's
    /// sug_count_ud and sug_count_chat strings. BOTH joins them as udchat.
    /// </summary>
    public enum SuggestListType
    {
        [Description("ud")] MEMBER_ONLY,
        [Description("chat")] CONV_ONLY,
        [Description("udchat")] BOTH
    }
    /// <summary>
    /// For the six tab members, the implicit value plus one equals the digit in the text; for
    /// example, TAB_THIRD is 2 and maps to 3tab. CONVERSATION and SEARCH follow as 6 and 7 with
    /// word codes.
    /// </summary>
    public enum SuggestLocation
    {
        [Description("1tab")] TAB_FIRST,
        [Description("2tab")] TAB_SECOND,
        [Description("3tab")] TAB_THIRD,
        [Description("4tab")] TAB_FOURTH,
        [Description("5tab")] TAB_FIFTH,
        [Description("6tab")] TAB_SIXTH,
        [Description("chat_room")] CONVERSATION,
        [Description("search")] SEARCH
    }
    /// <summary>
    /// TaskCreate and TaskDetail share the texts for CLICK_DUEDAY, CLICK_ADDASSIGNEE and
    /// CLICK_CONTENT. TaskDetail inserts CLICK_CHATROOM before CLICK_CONTENT, so CLICK_CONTENT is 3
    /// here but 4 in TaskDetail, and casting one enum's value to the other mislabels it.
    /// </summary>
    public enum TaskCreate
    {
        [Description("할 일_등록")] PAGE_VIEW,
        [Description("기한 등록 클릭")] CLICK_DUEDAY,
        [Description("담당자 추가 클릭")] CLICK_ADDASSIGNEE,
        [Description("본문 영역 클릭")] CLICK_CONTENT,
    }
    public enum TaskDetail
    {
        [Description("할 일_상세")] PAGE_VIEW,
        [Description("기한 등록 클릭")] CLICK_DUEDAY,
        [Description("담당자 추가 클릭")] CLICK_ADDASSIGNEE,
        [Description("채팅방 클릭")] CLICK_CHATROOM,
        [Description("본문 영역 클릭")] CLICK_CONTENT,
    }
    /// <summary>
    /// Every click label here starts with menu_, while PAGE_VIEW's text is the English word Tray
    /// rather than Korean.
    /// </summary>
    public enum Tray
    {
        [Description("Tray")] PAGE_VIEW,
        [Description("menu_버전정보 클릭")] CLICK_VERSION,
        [Description("menu_열기 클릭")] CLICK_OPEN,
        [Description("menu_업데이트 클릭")] CLICK_UPDATE,
        [Description("menu_잠금모드 클릭")] CLICK_LOCK,
        [Description("menu_환경설정 클릭")] CLICK_SETTING,
        [Description("menu_로그아웃 클릭")] CLICK_LOGOUT,
        [Description("menu_종료 클릭")] CLICK_EXIT,
    }
    /// <summary>
    /// Apart from PAGE_VIEW, this enum holds only failure members, written in mixed casing as
    /// Update_Fail and Update_Execute_Fail.
    /// </summary>
    public enum Update
    {
        [Description("업데이트")] PAGE_VIEW,
        [Description("업데이트 실패")] Update_Fail,
        [Description("업데이트 실행 실패")] Update_Execute_Fail
    }
    /// <summary>
    /// Has no PAGE_VIEW and holds only click and right-click menu actions. CLICK_TOGGLE_FAVORITE's
    /// text equals that of Organization.CLICK_MEMBER_LIST_FAVORITE.
    /// </summary>
    public enum UserListItemAction
    {
        [Description("프로필 클릭")] CLICK_OPEN_PROFILE,
        [Description("더블클릭_채팅하기")] CLICK_OPEN_CONVERSATION,
        [Description("멤버 즐겨찾기 클릭")] CLICK_TOGGLE_FAVORITE,
        [Description("우클릭_채팅하기")] MENU_OPEN_CONVERSATION,
        [Description("우클릭_프로필보기")] MENU_OPEN_PROFILE,
        [Description("우클릭_즐겨찾기")] MENU_TOGGLE_FAVORITE,
        [Description("멤버 프로필 이미지 클릭")] CLICK_MEMBER_PROFILE
    }
    public enum VersionInfo
    {
        [Description("버전정보")] PAGE_VIEW,
        [Description("업데이트 클릭")] CLICK_UPDATE,
        [Description("업데이트 기록 클릭")] CLICK_RELEASE_HISTORY,
        [Description("오픈소스 저작권 정보 클릭")] CLICK_OPEN_SOURCE_LICENSE
    }
    /// <summary>
    /// After PAGE_VIEW come the click members, with the four tab clicks last: CLICK_ALL_TAB is 5
    /// through CLICK_INVITATION_TAB at 8.
    /// </summary>
    public enum WorkBoard
    {
        [Description("워크보드")] PAGE_VIEW,
        [Description("웹브라우저 열기 클릭")] CLICK_GO_WEBBROWER,
        [Description("알림리스트 클릭")] CLICK_NOTIFY_ITEM,
        [Description("모두 읽음 표시 클릭")] CLICK_ALL_READ,
        [Description("새로운 알림 클릭")] CLICK_REFRESH,
        [Description("전체 탭 클릭")] CLICK_ALL_TAB,
        [Description("개인멘션 탭 클릭")] CLICK_PERSONAL_TAB,
        [Description("단체멘션 탭 클릭")] CLICK_GROUP_TAB,
        [Description("초대장 탭 클릭")] CLICK_INVITATION_TAB,
    }
}

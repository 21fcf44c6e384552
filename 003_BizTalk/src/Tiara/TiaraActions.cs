/*
 * Enums naming UI actions, one enum per screen or control. Each member has an explicit number
 * counting from 0 within its enum and a Description attribute with a Korean label. The same
 * numbers therefore repeat across enums, and only the enum type tells, for example,
 * AllMemberList.PAGE_VIEW from ChatSendAlert.PAGE_VIEW.
 */
using System.ComponentModel;

namespace BizTalk.Tiara
{
    public enum AllMemberList
    {
        [Description("전체멤버보기")]
        PAGE_VIEW = 0,
        [Description("멤버 즐겨찾기 클릭")]
        CLICK_FAVORITE = 1,
        [Description("멤버 초대 클릭")]
        CLICK_INVITE = 2,
    }

    public enum ChatSendAlert
    {
        [Description("채팅방_전송 전 얼럿")]
        PAGE_VIEW = 0,
        [Description("전송 클릭")]
        CLICK_SEND = 1,
    }

    public enum CommonConvListItemAction
    {
        [Description("채팅방 이미지 클릭")]
        CLICK_CONVERSATION_PROFILE = 0,
    }

    public enum CommonDeptListItemAction
    {
        [Description("더블클릭_조직도보기")]
        CLICK_ORGANIZATION = 0,
        [Description("우클릭_조직도보기")]
        MENU_ORGANIZATION = 1,
    }

    public enum CommonSearchAction
    {
        [Description("검색결과 더블클릭")]
        CLICK_ITEM = 0,
        [Description("페이징 로그")]
        PAGING = 1,
    }

    /// <summary>
    /// Covers opening and closing the search options, adding and removing members and
    /// conversations, and the start and end date clicks of the period, numbered 0 to 7.
    /// </summary>
    public enum CommonSearchOptionAction
    {
        [Description("검색옵션 열기 클릭")]
        OPEN = 0,
        [Description("검색옵션 닫기 클릭")]
        CLOSE = 1,
        [Description("검색옵션 멤버 추가 클릭")]
        ADD_MEMBER = 2,
        [Description("검색옵션 멤버 삭제 클릭")]
        REMOVE_MEMBER = 3,
        [Description("검색옵션 채팅방 추가 클릭")]
        ADD_CONVERSATION = 4,
        [Description("검색옵션 채팅방 삭제 클릭")]
        REMOVE_CONVERSATION = 5,
        [Description("검색옵션 기간 시작날짜 클릭")]
        START_PERIOD = 6,
        [Description("검색옵션 기간 종료날짜 클릭")]
        END_PERIOD = 7,
    }
}

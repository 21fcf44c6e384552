/*
 * Enumerates metadata keys. Each member carries a lowercase snake_case string in a Description
 * attribute, and code that reads the attribute gets that string, not the member name. The two
 * often differ, so search by the string when tracing a key.
 */
using System.ComponentModel;

namespace BizTalk.Tiara
{
    /// <summary>
    /// Members take implicit values from 0 in declaration order, NEW_BADGE 0 through TYPE 57.
    /// Inserting a member mid-list renumbers every later member wherever a value is stored or
    /// compared as a number.
    /// </summary>
    public enum MetaKey
    {
        [Description("new_badge")] NEW_BADGE,
        [Description("chat_type")] CHAT_TYPE,
        [Description("tab_list")] TAB_LIST,
        [Description("selected_tab")] SELECTED_TAB,
        [Description("todo_status")] TODO_STATUS,
        [Description("member_type")] MEMBER_TYPE,
        [Description("space_type")] SPACE_TYPE,
        [Description("favorite")] FAVORITE,
        [Description("department_type")] DEPARTMENT_TYPE,
        /// <summary>
        /// The string here is just add; the reaction context exists only in the member name.
        /// </summary>
        [Description("add")] REACTION_ADD,
        [Description("app_name")] APP_NAME,
        [Description("bot_name")] BOT_NAME,
        [Description("keyword")] KEYWORD,
        [Description("notification")] NOTIFICATION,
        [Description("sidebar")] SIDEBAR,
        [Description("is_refresh")] IS_REFRESH,
        [Description("always_on_top")] IS_ALWAYS_ON_TOP,
        [Description("exception_post_process")] EXCEPTION_POST_PROCESS,
        [Description("exception_message")] EXCEPTION_MESSAGE,
        [Description("exception_stack")] EXCEPTION_STACK,
        [Description("exception_inner_message")] EXCEPTION_INNER_MESSAGE,
        [Description("exception_inner_stack")] EXCEPTION_INNER_STACK,
        [Description("doc_rank")] DOC_RANK,
        [Description("doc_id")] DOC_ID,
        [Description("sug_keyword")] SUG_KEYWORD,
        [Description("sug_count_ud")] SUG_COUNT_UD,
        [Description("sug_count_chat")] SUG_COUNT_CHAT,
        [Description("sug_doc_id")] SUG_DOC_ID,
        [Description("sug_where")] SUG_WHERE,
        [Description("sug_tab_list")] SUG_TAB_LIST,
        [Description("pin")] IS_PIN,
        [Description("order")] ORDER,
        [Description("authority")] TASK_EDIT_RIGHT,
        [Description("lock")] LOCK_CONVERSATION_INPUT,
        [Description("due_time")] TODO_DUE_DATE_OVER,
        [Description("select")] SELECT,
        [Description("toggle")] TOGGLE,
        [Description("request_info")] REQUEST_INFO,
        [Description("tab_index_name")] TAB_INDEX_NAME,
        [Description("block")] BLOCK,
        /// <summary>
        /// Option, Label, Style, IsRead and NotificationType use mixed casing unlike their
        /// neighbours; refer to them as written.
        /// </summary>
        [Description("option")] Option,
        [Description("label")] Label,
        [Description("style")] Style,
        [Description("name")] NAME,
        [Description("value")] VALUE,
        [Description("keyboard")] KEYBOARD,
        [Description("edit")] ISEDIT,
        [Description("collection")] COLLECTION,
        [Description("msg_type")] MESSAGE_TYPE,
        [Description("reply")] REPLY,
        [Description("number")] NUMBER,
        [Description("is_read")] IsRead,
        [Description("notification_type")] NotificationType,
        [Description("language_target")] LANGUAGE_TARGET,
        [Description("domain")] DOMAIN,
        [Description("host_ip_list")] HOST_IP_LIST,
        /// <summary>
        /// ERROR maps to error_text, not to error.
        /// </summary>
        [Description("error_text")] ERROR,
        [Description("type")] TYPE
    }
}

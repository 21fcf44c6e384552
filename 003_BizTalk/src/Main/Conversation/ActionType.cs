/*
 * Names the kinds of action a conversation element can take. Each member is paired through its
 * Description attribute with a snake_case text name, so code that reads the attribute can map
 * between the enum value and that text.
 */
namespace BizTalk.Main.Conversation
{
    public enum ActionType
    {
        /// <summary>
        /// As the first member, None has the value 0, so an ActionType field that was never set
        /// reads as None.
        /// </summary>
        [System.ComponentModel.Description("")]
        None,

        [System.ComponentModel.Description("open_inapp_browser")]
        OpenInAppBrowser,

        [System.ComponentModel.Description("open_mini_inapp_browser")]
        OpenMiniInAppBrowser,

        [System.ComponentModel.Description("open_system_browser")]
        OpenSystemBrowser,

        [System.ComponentModel.Description("open_external_app")]
        OpenExternalApp,

        [System.ComponentModel.Description("call_server_api")]
        CallServerApi,

        [System.ComponentModel.Description("call_modal")]
        CallModal,

        [System.ComponentModel.Description("device_approval")]
        DeviceApproval,

        [System.ComponentModel.Description("emergency_recovery_approval")]
        EmergencyRecoveryApproval,

        [System.ComponentModel.Description("move_to_inapp")]
        MoveToInApp,

        [System.ComponentModel.Description("submit_action")]
        SubmitAction,

        [System.ComponentModel.Description("move_to_task")]
        MoveToTask,

        [System.ComponentModel.Description("move_to_task_list")]
        MoveToTaskList,

        /// <summary>
        /// Exclusive's text name is one word, unlike the verb_object form of the other names.
        /// </summary>
        [System.ComponentModel.Description("exclusive")]
        Exclusive,

        [System.ComponentModel.Description("open_url")]
        OpenUrl,

        [System.ComponentModel.Description("message_send")]
        MessageSend,
    }
}

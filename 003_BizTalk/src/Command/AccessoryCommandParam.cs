using BizTalk.Core.Model.Entity.Interface.ActionObject;

namespace BizTalk.Command
{
  /// <summary>
  /// 다양한 Action타입의 커맨드들을 위한 파라미터 생성 class
  /// Raw 파라미더를 쓰지 않기 위하여, 파라미터의 타입을 Class로 통합
  /// </summary>
  public class AccessoryCommandParam
  {
    private string _actionLabel;
    private long _convId;
    private long _logId;
    private long _messageId;
    private object _payload;
    /// <summary>
    /// Fully qualified to BizTalk.Main.Conversation.ActionType, so a same-named type elsewhere is
    /// not picked up.
    /// </summary>
    private BizTalk.Main.Conversation.ActionType _actionType;
    private IActionEntity _actionEntity;
  }
}

/*
 * Pairs a user id with a user name; both fields are readonly.
 */
using BizTalk.Usecase.Conversation.Create;

namespace BizTalk.Behavior
{
  public class MentionTarget
  {
    private readonly long _uId;
    private readonly string _userName;
  }
}

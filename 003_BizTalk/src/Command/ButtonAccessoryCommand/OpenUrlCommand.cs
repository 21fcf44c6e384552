/*
 * An accessory command whose only state is a URL string.
 */
using EpBase.Rx;
using EpWpfBase.Statics;

namespace BizTalk.Command.ButtonAccessoryCommand
{
  public class OpenUrlCommand : BaseAccessoryCommand
  {
    private string _url;
  }
}

namespace BizTalk.Core.Model.Entity.Interface
{
    /// <summary>
    /// A message of a conversation that carries pictures or videos, as the contents window lists it.
    /// </summary>
    public interface IMediaEntity
    {
    }
}

namespace BizTalk.Core.Model.Entity.Interface.ActionObject
{
    /// <summary>
    /// The action a message's button or block carries.
    /// </summary>
    public partial interface IActionEntity
    {
    }
}

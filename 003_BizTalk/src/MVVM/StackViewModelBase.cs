namespace BizTalk.MVVM
{
    /// <summary>
    /// A page of a ViewModelStack.
    /// </summary>
    public abstract class StackViewModelBase : BaseViewModel
    {
    }
}

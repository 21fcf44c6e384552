using System.Windows.Input;

namespace BizTalk.Main.Member.Collection.CollectionItem.User.ViewModel.Decorator.Interface
{
    /// <summary>사용자에게 목록항목 뷰모델을 상호작용하게 하거나 바인딩 가능한 명령을 정의합니다.</summary>
    public interface IRemovableUserDecorator : IInteractiveUserVM, IUserVMDecorator
    {
        ICommand OnItemRemoveButtonClickedCommand { get; }
    }
}

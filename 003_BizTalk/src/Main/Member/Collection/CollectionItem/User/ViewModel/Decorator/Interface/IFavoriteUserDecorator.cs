using System.Windows;
using System.Windows.Input;

namespace BizTalk.Main.Member.Collection.CollectionItem.User.ViewModel.Decorator.Interface
{
    /// <summary>사용자에게 즐겨찾기 유저에 대한 목록항목 뷰모델의 정적 상호작용 및 바인딩 가능한 속성들을 정의합니다.</summary>
    public interface IFavoriteUserDecorator : IInteractiveUserVM, IUserVMDecorator
    {
        Visibility FavoriteButtonVisibility { get; }
        ICommand OnItemFavoriteClickedCommand { get; }
    }
}

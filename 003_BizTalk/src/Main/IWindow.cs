namespace BizTalk.Main
{
    /// <summary>
    /// client 내의 Window의 main을 잡는다. Window를 가진 class는 IWindow를 상속받는다.
    /// </summary>
    public interface IWindow
    {
        #region Properties
        IWindowParam Param { get; }
        #endregion

        #region Methods
        void Show();
        #endregion
    }
}

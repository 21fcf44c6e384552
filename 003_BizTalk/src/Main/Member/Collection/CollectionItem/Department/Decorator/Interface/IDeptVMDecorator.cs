/*
 * A department row decorator that exposes the row it wraps and can be cleaned up.
 */
using BizTalk.Main.Member.Collection.CollectionItem.Department.Interface;
using GalaSoft.MvvmLight;

namespace BizTalk.Main.Member.Collection.CollectionItem.Department.Decorator.Interface
{
    public interface IDeptVMDecorator : ICleanup
    {
        #region Properties

        IDeptVM BaseVM { get; }

        #endregion

    }
}

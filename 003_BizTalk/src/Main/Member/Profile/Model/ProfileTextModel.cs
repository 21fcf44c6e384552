/*
 * Carries one text, fixed at construction and null by default, that a view reads through OutText;
 * nothing changes it afterward.
 */
using System.Diagnostics.CodeAnalysis;
using GalaSoft.MvvmLight;

namespace BizTalk.Main.Member.Profile.Model
{
    [SuppressMessage("ReSharper", "CheckNamespace")]
    public class ProfileTextModel : ViewModelBase
    {
        private string _outText;

        public ProfileTextModel(string outText = null)
        {
            _outText = outText;
        }

        public string OutText => _outText;
    }
}

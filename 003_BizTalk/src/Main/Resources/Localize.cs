using System.Windows;

namespace BizTalk.Main.Resources
{
    /// <summary>
    /// The program's texts in the user's language.
    /// </summary>
    public static class Localize
    {
        public static LocalizedTexts Lit { get; } = new LocalizedTexts();
    }

    /// <summary>
    /// Looks a text up by its key, "{Xaml_180}" for the key Xaml_180, among the application's
    /// resources; a key with no text there stands for itself.
    /// </summary>
    public class LocalizedTexts
    {
        public string this[string key] => Application.Current?.TryFindResource(key.Trim('{', '}')) as string ?? key;
    }
}

#if !ANDROID
namespace Kapitaal.Helpers
{
    /// <summary>
    /// Targets without a soft keyboard have nothing to hide.
    /// </summary>
    public class KeyboardHelper : IKeyboardHelper
    {
        public void HideKeyboard()
        {
        }
    }
}
#endif

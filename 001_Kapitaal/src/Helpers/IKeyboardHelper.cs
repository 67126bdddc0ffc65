/*
 * One parameterless, result-less operation for dismissing the keyboard.
 */
namespace Kapitaal.Helpers
{
    public interface IKeyboardHelper
    {
        void HideKeyboard();
    }
}

/*
 * Hides the Android soft keyboard for whichever view has focus in MainActivity.Instance, then
 * clears focus from the window's view tree. When no view is focused there is no window token, so
 * neither step runs. Any exception is swallowed, so a failure leaves the keyboard as it was.
 */
using Android.App;
using Android.Content;
using Android.Views.InputMethods;
using Kapitaal.Helpers;

namespace Kapitaal.Platforms.Android
{
    public class KeyboardHelperAndroid : IKeyboardHelper
    {
        public void HideKeyboard()
        {
            try
            {
                var activity = MainActivity.Instance;
                var inputMethodManager = activity.GetSystemService(Context.InputMethodService) as InputMethodManager;
                if (inputMethodManager != null)
                {
                    var currentActivity = (Activity)activity;
                    if (currentActivity != null)
                    {
                        var token = currentActivity.CurrentFocus?.WindowToken;
                        if (token != null)
                        {
                            inputMethodManager.HideSoftInputFromWindow(token, HideSoftInputFlags.None);
                            // Убираем фокус с текущего элемента
                            (currentActivity.Window.DecorView).ClearFocus();
                        }
                    }
                }
            }
            catch (System.Exception)
            {
            }
        }
    }
}

/*
 * A singleton Java uncaught-exception handler that passes each uncaught throwable, together with
 * its thread, to the delegate stored in Handler. When Handler is unset, the call does nothing.
 */
#nullable enable
using Android.App;
using Android.Content;
using Android.OS;
using System;

namespace Kapitaal.Utils
{
    public class CustomExceptionHandler : Java.Lang.Object, Java.Lang.Thread.IUncaughtExceptionHandler
    {
        private static readonly CustomExceptionHandler instance = new();

        /// <summary>
        /// The private constructor keeps Instance as the only object.
        /// </summary>
        private CustomExceptionHandler()
        {
        }

        public static CustomExceptionHandler Instance
        {
            get => instance;
        }

        public Action<Java.Lang.Thread?, Java.Lang.Throwable?>? Handler
        {
            get; set;
        }

        public void UncaughtException(Java.Lang.Thread t, Java.Lang.Throwable e)
        {
            Handler?.Invoke(t, e);
        }
    }
}

/*
 * An empty static class. Preserve(AllMembers = true) tells the Android linker to keep its members,
 * and its static constructor performs no work.
 */
using Android.App;
using Android.Content;
using Android.Runtime;
using AndroidX.Core.Content;
using Microsoft.Maui.Storage;
using Kapitaal;
using Microsoft.Maui.ApplicationModel;
using Kapitaal.Utils;
using static Android.Content.ClipData;
using Android.Icu.Text;
using Android.Bluetooth;
using Android.Widget;
using Kapitaal.Views;

namespace Kapitaal.Utils
{
    [Preserve(AllMembers = true)]
    public static class DependencyResolver
    {
        static DependencyResolver()
        {
        }
    }
}

/*
 * Legacy Entry renderer that subscribes to the native control's KeyPress and marks every key event
 * as unhandled, so Android's default key processing still runs.
 */
using Microsoft.Maui.Controls.Compatibility.Platform.Android;
using Android.Content;
using Microsoft.Maui.Controls.Platform;

namespace Kapitaal.Platforms.Android.Renderers
{
    public class NumericEntryRenderer : EntryRenderer
    {
        public NumericEntryRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Microsoft.Maui.Controls.Entry> e)
        {
            base.OnElementChanged(e);

            if (Control != null)
            {
                // A new handler is attached each time the element changes while a native control
                // is present.
                Control.KeyPress += (object? sender, global::Android.Views.View.KeyEventArgs args) =>
                {
                    args.Handled = false;
                };
            }
        }
    }
}

/*
 * Returns the app delegate window's top safe-area inset, in UIKit points, as the IFilerTop
 * measurement.
 */
using Kapitaal.Interfaces;
using UIKit;

#nullable enable

namespace Kapitaal.Utils
{
    public class FilerTopImpl : IFilerTop
    {
        public double Measure()
        {
            var topPadding = (double)(UIApplication.SharedApplication.Delegate.GetWindow()!.SafeAreaInsets.Top);

            return topPadding;
        }
    }
}

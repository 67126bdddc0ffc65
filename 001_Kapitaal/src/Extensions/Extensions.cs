using Foundation;
using Grial.Extensions;
using Microsoft.Maui.Platform;
using UIKit;
using CGRect = CoreGraphics.CGRect;
using CGSize = CoreGraphics.CGSize;
using UXDivers.Grial;

namespace Kapitaal.Extensions
{
}

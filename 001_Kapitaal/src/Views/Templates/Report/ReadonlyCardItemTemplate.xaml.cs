/*
 * Builds a bordered read-only card whose layout height is fixed once, at construction, to a share
 * of the main display's height.
 */
using System.Diagnostics.CodeAnalysis;
using Kapitaal.ViewModels.Dashboard.Menus;
using Microsoft.Maui.Controls.Shapes;
using TextAlignment = Microsoft.Maui.TextAlignment;
using Microsoft.Maui.Converters;

namespace Kapitaal.Views.Templates.Report;

public partial class ReadonlyCardItemTemplate : Border
{
    public ReadonlyCardItemTemplate()
    {

        InitializeComponent();
        // Runs after InitializeComponent, which creates ReportFrameLayout; pixels over density
        // give device-independent units, e.g. 2400 / 3 * 0.18 = 144.
        ReportFrameLayout.HeightRequest = DeviceDisplay.MainDisplayInfo.Height / DeviceDisplay.MainDisplayInfo.Density * 0.18;
    }
}

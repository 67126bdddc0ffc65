/*
 * Builds the chart card and sizes its chart to 60% of the screen height.
 */
using Kapitaal.Controls;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Graphics;
using System;

namespace Kapitaal.Views.Templates.Report;

public partial class ChartCardItemTemplate : Grid
{
    public ChartCardItemTemplate()
    {
        try
        {
            InitializeComponent();

            // Pixel height divided by density gives device-independent units: 2400 px at density 3
            // is 800, so the chart requests 480.
            var heightScreen = (DeviceDisplay.MainDisplayInfo.Height/DeviceDisplay.MainDisplayInfo.Density);

            ReportChart.HeightRequest = heightScreen * 0.60;
        }
        catch (Exception ex)
        {
            throw;
        }
    }
}

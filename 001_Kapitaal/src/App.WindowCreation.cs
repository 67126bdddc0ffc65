/*
 * Supplies the app's window when MAUI calls the CreateWindow hook, placing an AppShell at its
 * root.
 */
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.DependencyInjection;
using Plugin.Maui.Audio;
using PureWeen.Maui.FixesAndWorkarounds;
using UXDivers.Grial;
using Kapitaal.Configurations;
using Kapitaal.Enums;
using Kapitaal.Helpers;
using Kapitaal.Pages;
using Kapitaal.Services;
using Path = Kapitaal.Services.Path;

namespace Kapitaal
{
    public partial class App
    {
        protected override Window CreateWindow(IActivationState? activationState)
        {
            // Each call builds a new AppShell instance, and activationState is not read.
            return new Window(new AppShell());
        }
    }
}

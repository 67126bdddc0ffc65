using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Controls.Xaml;
using System.Resources;

namespace Kapitaal;
[XamlFilePathAttribute("App.xaml")]
public partial class App : Microsoft.Maui.Controls.Application
{
	private sealed partial class CapturedState
	{
	}
}

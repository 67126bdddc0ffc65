/*
 * A MAUI content view whose markup-defined content loads when it is constructed.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using UXDivers.Grial;

namespace Kapitaal;

public partial class BackgroundDecoration : ContentView
{
	public BackgroundDecoration()
	{
		InitializeComponent();
	}
}

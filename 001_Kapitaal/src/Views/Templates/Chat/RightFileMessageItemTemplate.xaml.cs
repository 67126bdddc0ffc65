/*
 * Code-behind for a SwipeView whose content is defined in XAML.
 */
using Kapitaal.ViewModels;

namespace Kapitaal.Views.Templates.Chat;

public partial class RightFileMessageItemTemplate : SwipeView
{
	public RightFileMessageItemTemplate()
	{
		// Builds the XAML-declared controls; named elements are null before this call.
		InitializeComponent();
	}
}

using Microsoft.Extensions.DependencyInjection;
using Kapitaal.Cells;
using Kapitaal.Controls;
using Kapitaal.Models;

namespace Kapitaal.Views.Dashboard.MenuPages;

public partial class MessageboxPage : ContentPageBase
{
	public MessageboxPage()
	{
		// Loads the XAML layout; its bindings resolve against this page's BindingContext.
		InitializeComponent();
	}
}

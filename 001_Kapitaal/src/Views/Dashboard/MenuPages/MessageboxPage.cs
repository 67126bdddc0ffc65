/*
 * Shows a relations view model and starts its asynchronous load whenever the page appears.
 */
using Microsoft.Extensions.DependencyInjection;
using Kapitaal.Cells;
using Kapitaal.Controls;
using Kapitaal.Models;
using Kapitaal.ViewModels.Dashboard.Menus;

namespace Kapitaal.Views.Dashboard.MenuPages;

public partial class MessageboxPage : ContentPageBase
{
	public MessageboxPage(RelationsViewModel vm) : base(vm)
	{
		InitializeComponent();
	}

	protected override async void OnAppearing()
	{
		base.OnAppearing();
		// The override is async void, so the caller does not wait for this load to finish.
		await ((RelationsViewModel)ViewModel).LoadAsync();
	}
}

/*
 * Shows a page bound to the given view model and dismisses it when tapped, by popping the top
 * modal page from the main page's navigation.
 */
using System;
using Kapitaal.ViewModels.Startup;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace Kapitaal.Cells
{
	public partial class RelationActions : ContentPage
	{
		public RelationActions (ActionsPageViewModel vm)
		{
			InitializeComponent ();

			// XAML bindings created by InitializeComponent resolve against this view model.
			BindingContext = vm;
		}

		private void CloseAction (System.Object sender, TappedEventArgs e)
		{
			Application.Current.MainPage.Navigation.PopModalAsync ();
		}
	}
}

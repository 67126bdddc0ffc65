/*
 * Pages built on this hide the navigation back button and can bind a view model.
 */
using Kapitaal.ViewModels;
using Microsoft.Maui.Controls;

namespace Kapitaal.Views;

public class ContentPageBase : ContentPage
{
	public BaseViewModel ViewModel;
    public ContentPageBase()
	{
		NavigationPage.SetHasBackButton(this, false);
    }

    /// <summary>
    /// Chaining to this() keeps the back button hidden here too.
    /// </summary>
    public ContentPageBase(BaseViewModel vm) : this()
    {
        ViewModel = vm;
        BindingContext = vm;
    }
}

using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Kapitaal.Helpers;
using Kapitaal.Models;
using Kapitaal.Service;

namespace Kapitaal.ViewModels;

/// <summary>
/// Base of every view model. The services are static and set by App before any page is made.
/// </summary>
public partial class BaseViewModel : ObservableObject, IQueryAttributable
{
    public static API_Manager ApiManager { get; set; }
    public static IStorageService StorageService { get; set; }
    public static ILocalizer Localizer { get; set; }
    public static IDialogService DialogService { get; set; }
    public static IKeyboardHelper KeyboardHelper { get; set; }
    public static ICultureService CultureService { get; set; }
    public static IUserService IUserService { get; set; }

    public static USER User_Info { get; set; }
    public static SETING Company_Info { get; set; }

    [ObservableProperty]
    bool isBusy;

    [ObservableProperty]
    string loadingMessage;

    /// <summary>
    /// Set once the page data is loaded; cleared to make the next appearance load again.
    /// </summary>
    public bool IsLoaded { get; set; }

    /// <summary>
    /// When true, Back always goes to the previous page; otherwise a root page opens the menu.
    /// </summary>
    public bool ShouldGoBackOnBackCommand { get; set; }

    private bool isBlocked;

    /// <summary>
    /// Shows the busy state while the action runs; calls made meanwhile are dropped.
    /// </summary>
    public async Task BlockUserInputAndExecute(Func<Task> action)
    {
        if (isBlocked)
            return;
        isBlocked = true;
        IsBusy = true;
        try
        {
            await action();
        }
        finally
        {
            IsBusy = false;
            isBlocked = false;
        }
    }

    public virtual void ApplyQueryAttributes(IDictionary<string, object> query)
    {
    }

    [RelayCommand]
    protected virtual async Task Back(object param)
    {
        if (ShouldGoBackOnBackCommand || Shell.Current?.Navigation.NavigationStack.Count > 1)
            await Shell.Current.GoToAsync("..");
        else
            (Application.Current as App)?.ToggleFlyOut();
    }

    protected Task GoBackAndReloadParentAsync()
    {
        return Shell.Current.GoToAsync("..");
    }
}

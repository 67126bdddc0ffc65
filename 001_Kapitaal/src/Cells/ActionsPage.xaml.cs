/*
 * Modal page that passes caller-supplied callbacks to its view model; tapping the first option
 * reports 1 through the record callback, then closes the page by popping the top modal page.
 */
using Kapitaal.Service;
using Kapitaal.ViewModels.Startup;

namespace Kapitaal.Cells;

public partial class ActionsPage
{
    private readonly ActionsPageViewModel _vm;

    public ActionsPage(ActionsPageViewModel vm)
    {
        InitializeComponent();
        _vm = vm;
        BindingContext = vm;
    }

    public void Init(Action<byte[], bool, string, bool> MediaAction)
    {
        _vm.MediaAction = MediaAction;
    }

    public void Init(Action<MediaFileResult> chatMediaAction)
    {
        _vm.ChatMediaAction = chatMediaAction;
    }

    /// <summary>
    /// Must run before Option1Tapped, which invokes the callback stored here.
    /// </summary>
    public void Init(Action<int> selectedOption)
    {
        _vm.ChatRecordAction = selectedOption;
    }

    private void Option1Tapped(object? sender, EventArgs e)
    {
        _vm.ChatRecordAction(1);
        // The callback runs before the page is popped.
        CloseAction(sender, null);
    }

    private void CloseAction(object? sender, TappedEventArgs? e)
    {
        Application.Current!.MainPage!.Navigation.PopModalAsync();
    }
}

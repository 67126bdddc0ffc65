using Kapitaal.ViewModels;

namespace Kapitaal.Views;

/// <summary>
/// The chat page; its layout is built in code by InitializeComponent (Kapitaal.Views.ChatPage.cs).
/// </summary>
public partial class ChatPage
{
    private Grid ChatPageMainGrid;
    private Kapitaal.Controls.Toolbar Toolbar;
    private Grid CollectionViewGrid;
    private CollectionView chatCollectionView;
    private UXDivers.Grial.ExtendedGrid entryView;
    private Entry MessageEntry;

    private readonly ChatPageViewModel _viewModel;

    public ChatPage(ChatPageViewModel viewModel) : base(viewModel)
    {
        _viewModel = viewModel;
        InitializeComponent();
    }

    protected override async void OnAppearing()
    {
        base.OnAppearing();
        await _viewModel.OnAppearing();
    }

    protected override void OnDisappearing()
    {
        base.OnDisappearing();
        _viewModel.OnDisappearing();
    }
}

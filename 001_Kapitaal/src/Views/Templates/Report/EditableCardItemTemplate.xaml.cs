/*
 * Gives an editable report card its size and keyboard behaviour. Text edits are forwarded to the
 * report page view model, and keyboard open and close messages are broadcast on the default
 * weak-reference messenger.
 */
using Kapitaal.ViewModels.Dashboard.Menus;
using Kapitaal.Views.Dashboard.MenuPages;
using Kapitaal.Models;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls.Xaml;
using Kapitaal.Helpers;

namespace Kapitaal.Views.Templates.Report;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class EditableCardItemTemplate : Border
{
    private readonly ReportPageViewModel _reportPageViewModel;

    public EditableCardItemTemplate()
    {
        InitializeComponent();
        // Resolved once per template from the app's service provider, and used by every
        // text-change event afterwards.
        _reportPageViewModel = IPlatformApplication.Current.Services.GetService<ReportPageViewModel>();

        // Pixels divided by density gives device-independent units: 2400 px at density 3 is 800,
        // so each layout requests 160.
        var height = (DeviceDisplay.MainDisplayInfo.Height / DeviceDisplay.MainDisplayInfo.Density);
        ReportFrameLayoutEditable.HeightRequest = height * 0.2;
        ReportFrameLayoutEditable2.HeightRequest = height * 0.2;
    }

    private void Entry_TextChanged(object sender, TextChangedEventArgs e)
    {
        try
        {
            // Only entries bound to an EditableReportCardItem run the command; any exception it
            // throws is swallowed.
            if (sender is Entry entry && entry.BindingContext is EditableReportCardItem card)
            {
                _reportPageViewModel.EditAbleCardTextChangeCommand.Execute(card);
            }
        }
        catch (Exception)
        {
        }
    }

    void OnEntryTapped(object sender, EventArgs e)
    {
        (sender as Entry)?.Focus();
    }

    private void Entry_Focused(object sender, FocusEventArgs e)
    {
        // True marks the keyboard as shown; EntryAmount_Completed sends false.
        WeakReferenceMessenger.Default.Send(new KeyboardStateChangedMessage(true));
    }
    private void TapGestureRecognizer_Tapped(object sender, TappedEventArgs e)
    {
    }

    /// <summary>
    /// Walks up the parents to the nearest CollectionView ancestor, returning null if there is
    /// none.
    /// </summary>
    private CollectionView FindParentCollectionView(Element element)
    {
        Element parent = element.Parent;
        while (parent != null)
        {
            if (parent is CollectionView collectionView)
            {
                return collectionView;
            }
            parent = parent.Parent;
        }
        return null;
    }

    private void EntryAmount_Completed(object sender, EventArgs e)
    {
        // Drops focus, hides the keyboard, then tells listeners it closed.
        EntryAmount.Unfocus();
        ServiceHelper.Current.GetService<IKeyboardHelper>().HideKeyboard();
        WeakReferenceMessenger.Default.Send(new KeyboardStateChangedMessage(false));
    }
}

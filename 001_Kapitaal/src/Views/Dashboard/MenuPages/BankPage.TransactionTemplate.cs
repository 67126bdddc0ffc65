/*
 * Builds the item template for a list of bank transactions, showing each one as a white card with
 * the counterpart name and date on the left and the amount on the right. Tapping a card sends that
 * transaction item to the tap command of the enclosing page view model.
 */
using CommunityToolkit.Maui.Views;
using Kapitaal.ViewModels.Dashboard;
using Kapitaal.ViewModels.Dashboard.Menus;
using Mopups.Pages;
using System.Runtime.CompilerServices;
using UXDivers.Grial;

namespace Kapitaal.Views.Dashboard.MenuPages;

public partial class BankPage : ContentPageBase
{
	DataTemplate _loadDataTemplate;
	public DataTemplate LoadDataTemplate
    {
        get 
		{
            // Every read of the getter builds a new template and overwrites the stored one, so
            // callers should read it once and keep the result.
            _loadDataTemplate = new DataTemplate(() =>
            {

				var _myGrid = new Grid
				{
					Padding = 5
				};
				// A dynamic resource rather than a fixed colour, so the background follows any
				// later change to the MainColorBackGround resource.
				_myGrid.SetDynamicResource(VisualElement.BackgroundColorProperty, "MainColorBackGround");

				var _cardStackLayout = new VerticalStackLayout
				{
					Padding = 5
				};
				_cardStackLayout.SetDynamicResource(VisualElement.BackgroundColorProperty, "MainColorBackGround");

				var _mainCard = new CardView
				{
					Padding = new Thickness(10, 5),
					BackgroundColor = Colors.White,
					CornerRadius = new CornerRadius(10),
					HeightRequest = 60,
					RowDefinitions = {
						new RowDefinition() {Height = GridLength.Auto}
					}
				};

				var _tapGestureRecognizer = new TapGestureRecognizer();
				// Path "." passes the whole bound transaction item as the command parameter.
				_tapGestureRecognizer.SetBinding (TapGestureRecognizer.CommandParameterProperty, new Binding { Path = "." });
				// The item's own binding context is the transaction, so the command is looked up
				// on the nearest ancestor whose binding context is a BankTransactionPageViewModel.
				var _commandBindingSource = new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(BankTransactionPageViewModel));
				var _commandBinding = new Binding {Path = $"{nameof(BankTransactionPageViewModel.ItemTappedCommand)}", Source = _commandBindingSource};
				_tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, _commandBinding);
				_mainCard.GestureRecognizers.Add(_tapGestureRecognizer);

				var _rowStackLayout = new VerticalStackLayout();

				var _counterpartNameLabel = new Label
				{
					FontSize = 17,
					HorizontalOptions = LayoutOptions.Start,
					TextColor = Colors.Black,
					VerticalTextAlignment = TextAlignment.Start
				};
				// Binding paths must match the item's property names exactly, including the casing
				// of counterpartName, DATE and AMMOUNT.
				_counterpartNameLabel.SetBinding(Label.TextProperty, "counterpartName");
				_rowStackLayout.Children.Add(_counterpartNameLabel);

				var _dateLabel = new Label
				{
					Margin = new Thickness(0, 5, 0, 0),
					BackgroundColor = Colors.Transparent,
					FontSize = 12,
					HorizontalOptions = LayoutOptions.Start,
				};
				_dateLabel.SetBinding(Label.TextProperty, new Binding{StringFormat = "{0:dd/MM/yyyy}", Path = "DATE"});
				_dateLabel.TextColor = Colors.Gray;
				_dateLabel.VerticalTextAlignment = TextAlignment.End;
				_rowStackLayout.Children.Add(_dateLabel);


				_mainCard.Children.Add(_rowStackLayout);

				var _paymentLabelStackLayout = new HorizontalStackLayout
				{
					HorizontalOptions = LayoutOptions.End,
					VerticalOptions = LayoutOptions.Center
				};

				var _paymentLabel = new Label
				{
					FontSize = 15,
					HorizontalOptions = LayoutOptions.End,
				};
				// For example, 12.34 is shown as "€ 12.3", with the decimal separator taken from
				// the current culture.
				_paymentLabel.SetBinding(Label.TextProperty, new Binding { StringFormat = "€ {0:0.0}", Path = "AMMOUNT" });
				_paymentLabel.TextColor = Colors.Gray;
				_paymentLabelStackLayout.Children.Add(_paymentLabel);

				// No row or column is set on either child, so the name stack and the amount stack
				// both go into the card's single Auto row.
				_mainCard.Children.Add(_paymentLabelStackLayout);

				_cardStackLayout.Children.Add(_mainCard);

				_myGrid.Children.Add(_cardStackLayout);


					return _myGrid;
			});

			return _loadDataTemplate;
        }
        private set { _loadDataTemplate = value; }
    }
}

/*
 * Builds, in code, a two-row card used to display one item. The top row holds a full-width "PDF
 * openen" button. The bottom row holds delete, repeat and add buttons. Each command binds through
 * the ThisControl source's BindingContext, while the parameter binds to "." (the card's own item),
 * so one shared command on the page's context receives whichever item was tapped. Theme colours
 * come from dynamic resources, so they follow later resource changes, and the add button's state
 * follows the item's Status through two data triggers.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using UXDivers.Grial;

namespace Kapitaal.Views.Dashboard.MenuPages;

public partial class InvoicePage : ContentPageBase
{
		/// <summary>
		/// Creates a new Grid with its own controls and bindings on every call, so nothing is
		/// shared between the items it renders.
		/// </summary>
		private View LoadDataTemplate ()
		{
				// The star columns split whatever width the Auto column leaves in a 15:40 ratio.
				// For example, 110 units left over become 30 and 80. The two star rows share the
				// height equally.
				var grid = new Grid () {ColumnDefinitions = new ColumnDefinitionCollection (new ColumnDefinition (new GridLength (15.0, GridUnitType.Star)), new ColumnDefinition (GridLength.Auto), new ColumnDefinition (new GridLength (40.0, GridUnitType.Star))), RowDefinitions = new RowDefinitionCollection (new RowDefinition (GridLength.Star), new RowDefinition (GridLength.Star)), Margin = new Thickness (10.0, 5.0, 10.0, 5.0)};

				var pdfFrame = new Frame () {Margin = new Thickness (0.0, 5.0, 0.0, 10.0), BackgroundColor = Colors.White, Padding = new Thickness (13.0, 0.0)};
				Grid.SetColumn (pdfFrame, 0);
				// Spans all three columns, so the PDF button covers the full card width above the
				// action row.
				Grid.SetColumnSpan (pdfFrame, 3);
				Grid.SetRow (pdfFrame, 0);
				// A dynamic resource is used rather than a fixed colour, so the border and label
				// follow the current value of "NotificationColor".
				pdfFrame.SetDynamicResource (Microsoft.Maui.Controls.Frame.BorderColorProperty, "NotificationColor");
				pdfFrame.HeightRequest = 35.0;
				pdfFrame.HasShadow = false;
				pdfFrame.CornerRadius = 20f;
						var pdfTap = new TapGestureRecognizer ();
						// The command path starts at the ThisControl source and reads its
						// BindingContext. The parameter binding just below has no source, so it
						// resolves against the card's own item.
						pdfTap.SetBinding (TapGestureRecognizer.CommandProperty, new Binding ("BindingContext.ViewPdfCommand", source: ThisControl));
						pdfTap.SetBinding (TapGestureRecognizer.CommandParameterProperty, new Binding ("."));
						pdfFrame.GestureRecognizers.Add (pdfTap);
					var pdfStack = new HorizontalStackLayout () {HorizontalOptions = LayoutOptions.CenterAndExpand, VerticalOptions = LayoutOptions.CenterAndExpand};
					var pdfLabel = new Label () {Text = "PDF openen", Padding = new Thickness (0.0, 2.0, 0.0, 0.0), HorizontalOptions = LayoutOptions.Center, VerticalOptions = LayoutOptions.CenterAndExpand};
					pdfLabel.SetDynamicResource (Label.TextColorProperty, "NotificationColor");
					pdfStack.Children.Add (pdfLabel);
				pdfFrame.Content = pdfStack;
				grid.Children.Add (pdfFrame);

				var deleteFrame = new Frame () {Margin = new Thickness (0.0, 0.0, 0.0, 10.0), Padding = new Thickness (13.0, 0.0), BorderColor = Colors.Red, HeightRequest = 35.0, HasShadow = false, CornerRadius = 15f};
				Grid.SetColumn (deleteFrame, 0);
				Grid.SetRow (deleteFrame, 1);
				// The red border is fixed, but the background comes from the resource.
				deleteFrame.SetDynamicResource (VisualElement.BackgroundColorProperty, "NavigationBarTextColor");
						var deleteTap = new TapGestureRecognizer ();
						deleteTap.SetBinding (TapGestureRecognizer.CommandProperty, new Binding ("BindingContext.DeleteCommand", source: ThisControl));
						deleteTap.SetBinding (TapGestureRecognizer.CommandParameterProperty, new Binding ("."));
						deleteFrame.GestureRecognizers.Add (deleteTap);
					var deleteButton = new ImageButton () {VerticalOptions = LayoutOptions.CenterAndExpand, HeightRequest = 35.0, Margin = new Thickness (3.0, 0.0, 0.0, 0.0)};
						// The icon carries the same command and parameter as the frame's tap
						// recognizer, so delete is reachable both from the icon and from the frame
						// around it.
						deleteButton.SetBinding (ImageButton.CommandProperty, new Binding ("BindingContext.DeleteCommand", source: ThisControl));
						deleteButton.SetBinding (ImageButton.CommandParameterProperty, new Binding ("."));
						deleteButton.HorizontalOptions = LayoutOptions.Center;
					var deleteIcon = new FontImageSource () {Glyph = "\uE947"};
					deleteIcon.SetDynamicResource (FontImageSource.FontFamilyProperty, "GrialIconsFill");
					deleteIcon.Color = Colors.Red;
					deleteIcon.Size = 25.0;
					deleteButton.Source = deleteIcon;
				deleteFrame.Content = deleteButton;
				grid.Children.Add (deleteFrame);

				var repeatFrame = new Frame () {Margin = new Thickness (0.0, 0.0, 0.0, 10.0), Padding = new Thickness (13.0, 0.0), BorderColor = Colors.Orange};
				// Sits in the Auto column, so this column's width comes from the translated label
				// text plus padding and margin.
				Grid.SetColumn (repeatFrame, 1);
				Grid.SetRow (repeatFrame, 1);
				repeatFrame.SetDynamicResource (VisualElement.BackgroundColorProperty, "NavigationBarTextColor");
				repeatFrame.HeightRequest = 35.0;
				repeatFrame.HasShadow = false;
				repeatFrame.CornerRadius = 15f;
						var repeatTap = new TapGestureRecognizer ();
						// The repeat button invokes EditCommand with the tapped item.
						repeatTap.SetBinding (TapGestureRecognizer.CommandProperty, new Binding ("BindingContext.EditCommand", source: ThisControl));
						repeatTap.SetBinding (TapGestureRecognizer.CommandParameterProperty, new Binding ("."));
						repeatFrame.GestureRecognizers.Add (repeatTap);
					var repeatStack = new HorizontalStackLayout () {HorizontalOptions = LayoutOptions.CenterAndExpand, VerticalOptions = LayoutOptions.CenterAndExpand};
					var repeatLabel = new Label () {TextColor = Colors.Orange, Padding = new Thickness (5.0, 2.0, 5.0, 0.0), HorizontalOptions = LayoutOptions.Center, VerticalOptions = LayoutOptions.CenterAndExpand};
						// Casting to IMarkupExtension<Binding> makes ProvideValue return a
						// Binding, here called with no service provider. The label text is
						// therefore bound to the translation of the key rather than set once.
						repeatLabel.SetBinding (Label.TextProperty, ((IMarkupExtension<Binding>)new TranslateExtension () {Key = "InvoicePageRepeatInvoiceButtontext"}).ProvideValue (null));
					repeatStack.Children.Add (repeatLabel);
				repeatFrame.Content = repeatStack;
				grid.Children.Add (repeatFrame);

				var addFrame = new Frame () {Margin = new Thickness (0.0, 0.0, 0.0, 10.0), Padding = new Thickness (13.0, 0.0)};
				Grid.SetColumn (addFrame, 3);
				Grid.SetRow (addFrame, 1);
					addFrame.SetDynamicResource (VisualElement.BackgroundColorProperty, "MainGold");
					addFrame.SetDynamicResource (Microsoft.Maui.Controls.Frame.BorderColorProperty, "MainGold");
					addFrame.HeightRequest = 35.0;
					addFrame.HasShadow = false;
					addFrame.CornerRadius = 15f;
							// While Status equals "2", the frame is disabled, turned grey and
							// faded to 0.4 opacity. A data trigger undoes its setters once the
							// condition stops matching, so other statuses fall back to the base
							// gold styling.
							addFrame.Triggers.Add (new DataTrigger (typeof (Frame)) {Binding = new Binding ("Status"), Value = "2", Setters = {new Setter () {Property = VisualElement.IsEnabledProperty, Value = false}, new Setter () {Property = VisualElement.BackgroundColorProperty, Value = Colors.Grey}, new Setter () {Property = Microsoft.Maui.Controls.Frame.BorderColorProperty, Value = Colors.Grey}, new Setter () {Property = VisualElement.OpacityProperty, Value = 0.4}}});
							// Status "1" explicitly sets the frame enabled. Any other value leaves
							// IsEnabled at its default.
							addFrame.Triggers.Add (new DataTrigger (typeof (Frame)) {Binding = new Binding ("Status"), Value = "1", Setters = {new Setter () {Property = VisualElement.IsEnabledProperty, Value = true}}});
							var addTap = new TapGestureRecognizer ();
							// Adding the item runs AddToDataCommand with the tapped item as its
							// parameter.
							addTap.SetBinding (TapGestureRecognizer.CommandProperty, new Binding ("BindingContext.AddToDataCommand", source: ThisControl));
							addTap.SetBinding (TapGestureRecognizer.CommandParameterProperty, new Binding ("."));
							addFrame.GestureRecognizers.Add (addTap);
						var addStack = new HorizontalStackLayout () {HorizontalOptions = LayoutOptions.CenterAndExpand, VerticalOptions = LayoutOptions.CenterAndExpand};
						var addLabel = new Label ();
							addLabel.SetBinding (Label.TextProperty, ((IMarkupExtension<Binding>)new TranslateExtension () {Key = "AddItemtext"}).ProvideValue (null));
						addLabel.SetDynamicResource (Label.TextColorProperty, "NavigationBarTextColor");
						addLabel.Padding = new Thickness (0.0, 2.0, 0.0, 0.0);
						addLabel.HorizontalOptions = LayoutOptions.Center;
						addLabel.VerticalOptions = LayoutOptions.CenterAndExpand;
						addStack.Children.Add (addLabel);
					addFrame.Content = addStack;
					grid.Children.Add (addFrame);
				// The caller receives the grid fully built, with all four buttons already added as
				// children.
				return grid;
		}
}

/*
 * Builds, in code, the data template for the dashboard's chart cards. Each card stacks a title, a
 * thin separator, a busy indicator and line chart sharing one cell, and a legend with an average
 * value. Title, Items, FormatYAxisValue and Average bind to each item's own BindingContext.
 * IsDataBusy and IsDataLoaded go through ViewModelBinding to the page's
 * MainDashBoardPageViewModel, so every card shows the same page-wide loading state.
 */
using System.Collections.Generic;

using Kapitaal.ViewModels.Dashboard;

using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;

using UXDivers.Grial;
using UXDivers.Grial.Charts;

namespace Kapitaal.Views.Dashboard;

public partial class MainDashBoardPage : ContentPageBase
{
	/// <summary>
	/// The factory overload calls CreateChartCard for each realized item, so no two items share a
	/// view tree.
	/// </summary>
	private static DataTemplate CreateChartCardTemplate() => new DataTemplate(CreateChartCard);

	/// <summary>
	/// FindAncestorBindingContext walks up the visual tree to the first ancestor whose
	/// BindingContext is a MainDashBoardPageViewModel, and the path is resolved there rather than
	/// on the card's item.
	/// </summary>
	private static Binding ViewModelBinding(string path) =>
		new Binding(path, source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(MainDashBoardPageViewModel)));

	private static View CreateChartCard()
	{
		// One grey is reused for the title, separator, chart labels and legend caption.
		var secondaryTextColor = Color.FromArgb("#B4B4B6");

		// The transparent root lets the card's 5-unit horizontal margin show as a gap between
		// neighbouring cards.
		var root = new Grid { BackgroundColor = Colors.Transparent };

		var card = new CardView { Margin = new Thickness(5, 0) };
		card.SetValue(CardView.BackgroundColorProperty, Colors.White);
		card.SetValue(CardView.CornerRadiusProperty, new CornerRadius(15));
		card.SetValue(CardView.HasShadowProperty, false);
		card.SetValue(CardView.ColumnSpacingProperty, 5d);
		card.SetValue(CardView.RowSpacingProperty, 2d);
		card.SetValue(CardView.PaddingProperty, new Thickness(3, 6));
		card.ColumnDefinitions = new ColumnDefinitionCollection(
			new ColumnDefinition(GridLength.Star),
			new ColumnDefinition(GridLength.Auto));
		// Rows are the title (auto), a fixed 0.5-unit separator row, the chart filling the
		// remaining height, and the legend (auto).
		card.RowDefinitions = new RowDefinitionCollection(
			new RowDefinition(GridLength.Auto),
			new RowDefinition(new GridLength(0.5)),
			new RowDefinition(GridLength.Star),
			new RowDefinition(GridLength.Auto));

		var titleLabel = new Label
		{
			FontSize = 14,
			Margin = new Thickness(5, 0),
			HorizontalOptions = LayoutOptions.StartAndExpand,
			TextColor = secondaryTextColor,
			VerticalTextAlignment = TextAlignment.Center
		};
		Grid.SetRow(titleLabel, 0);
		Grid.SetColumn(titleLabel, 0);
		// "Title" is read from the item, not the page view model.
		titleLabel.SetBinding(Label.TextProperty, "Title");
		card.Children.Add(titleLabel);

		var separator = new BoxView
		{
			HeightRequest = 0.5,
			Color = secondaryTextColor
		};
		Grid.SetRow(separator, 1);
		Grid.SetColumn(separator, 0);
		// Spanning both columns makes the separator run the full card width.
		Grid.SetColumnSpan(separator, 2);
		card.Children.Add(separator);

		var busyIndicator = new ActivityIndicator
		{
			HorizontalOptions = LayoutOptions.Center,
			VerticalOptions = LayoutOptions.Center,
			BackgroundColor = Colors.Transparent,
			MaximumHeightRequest = 30,
			MaximumWidthRequest = 30
		};
		// The indicator and the chart both occupy row 2; their visibility follows IsDataBusy and
		// IsDataLoaded, so they take turns in the same space.
		Grid.SetRow(busyIndicator, 2);
		Grid.SetColumn(busyIndicator, 0);
		Grid.SetColumnSpan(busyIndicator, 2);
		busyIndicator.SetDynamicResource(ActivityIndicator.ColorProperty, "MainGold");
		// Binding IsRunning as well as IsVisible to the same flag stops the animation whenever the
		// indicator is hidden.
		busyIndicator.SetBinding(ActivityIndicator.IsRunningProperty, ViewModelBinding("IsDataBusy"));
		busyIndicator.SetBinding(VisualElement.IsVisibleProperty, ViewModelBinding("IsDataBusy"));
		card.Children.Add(busyIndicator);

		var chart = new CategoryChart
		{
			Margin = new Thickness(0),
			BackgroundColor = Colors.Transparent
		};
		Grid.SetRow(chart, 2);
		Grid.SetColumn(chart, 0);
		Grid.SetColumnSpan(chart, 2);
		chart.SetBinding(VisualElement.IsVisibleProperty, ViewModelBinding("IsDataLoaded"));
		// A dynamic resource follows later changes to TextSecondaryColor, unlike the fixed colors
		// set with SetValue.
		chart.SetDynamicResource(CategoryChartBase<CategorySeries>.AxisFontColorProperty, "TextSecondaryColor");
		chart.SetValue(CategoryChartBase<CategorySeries>.AxisLinesColorProperty, Color.FromArgb("#E0E3EC"));
		chart.SetValue(CategoryChartBase<CategorySeries>.AxisLinesStrokeSizeProperty, 1d);
		chart.SetValue(ChartBase.DisplayLabelsProperty, true);
		chart.SetValue(CategoryChartBase<CategorySeries>.DisplayReferenceAxisProperty, true);
		chart.SetValue(CategoryChartBase<CategorySeries>.DisplayReferenceGridLinesProperty, true);
		chart.SetValue(ChartBase.LabelFontColorProperty, secondaryTextColor);
		chart.SetValue(ChartBase.LabelFontSizeProperty, 10d);
		chart.SetValue(CategoryChartBase<CategorySeries>.LabelHorizontalAlignmentProperty, Microsoft.Maui.Graphics.HorizontalAlignment.Center);
		chart.SetValue(ChartBase.ValueLabelFontColorProperty, Colors.Pink);
		chart.SetValue(CategoryChartBase<CategorySeries>.DisplayValuesAxisProperty, true);
		// The y-axis value formatter comes from each item's FormatYAxisValue, so each card can
		// format its own axis.
		chart.SetBinding(CategoryChartBase<CategorySeries>.ReferenceValueFormatterProperty, "FormatYAxisValue");

		var lineSeries = new LineSeries();
		// Each element of the item's Items collection becomes one point on the line.
		lineSeries.SetBinding(ChartSeries.ItemsSourceProperty, "Items");
		lineSeries.SetValue(CategorySeries.ColorProperty, Color.FromArgb("#598CF5"));
		lineSeries.SetValue(LineSeries.LineStrokeSizeProperty, 2d);
		lineSeries.SetValue(LineSeries.CurveFactorProperty, 0d);
		lineSeries.SetValue(LineSeries.DisplayPointsProperty, true);
		lineSeries.SetValue(ChartSeries.ValuePathProperty, "FirstValue");
		// Each point's value comes from FirstValue and its label from Lable; the series is then
		// added to the chart's Series collection.
		lineSeries.SetValue(ChartSeries.LabelPathProperty, "Lable");
		((ICollection<CategorySeries>)chart.GetValue(CategoryChart.SeriesProperty)).Add(lineSeries);
		card.Children.Add(chart);

		// Column 0 holds the two icons stacked, column 1 the caption spanning both rows, and the
		// star column 2 the average value.
		var legend = new Grid
		{
			ColumnSpacing = 10,
			ColumnDefinitions = new ColumnDefinitionCollection(
				new ColumnDefinition(GridLength.Auto),
				new ColumnDefinition(GridLength.Auto),
				new ColumnDefinition(GridLength.Star)),
			RowDefinitions = new RowDefinitionCollection(
				new RowDefinition(GridLength.Star),
				new RowDefinition(GridLength.Star))
		};
		Grid.SetRow(legend, 3);
		Grid.SetColumn(legend, 0);
		Grid.SetColumnSpan(legend, 2);

		var upIconSource = new FontImageSource
		{
			Glyph = "\uE915",
			Color = Colors.Red
		};
		// Glyph is a code point in the font named by the IconsFontFamily resource, so it renders
		// only with that font.
		upIconSource.SetDynamicResource(FontImageSource.FontFamilyProperty, "IconsFontFamily");
		var upIcon = new Image
		{
			HorizontalOptions = LayoutOptions.Center,
			VerticalOptions = LayoutOptions.End,
			WidthRequest = 15,
			HeightRequest = 15,
			Source = upIconSource
		};
		// The up icon is aligned to the bottom of row 0 and the down icon to the top of row 1, so
		// the pair meets at the legend's vertical centre.
		Grid.SetRow(upIcon, 0);
		Grid.SetColumn(upIcon, 0);
		legend.Children.Add(upIcon);

		var downIconSource = new FontImageSource
		{
			Glyph = "\uE910",
			Color = Colors.Gray
		};
		downIconSource.SetDynamicResource(FontImageSource.FontFamilyProperty, "IconsFontFamily");
		var downIcon = new Image
		{
			HorizontalOptions = LayoutOptions.Center,
			VerticalOptions = LayoutOptions.Start,
			WidthRequest = 15,
			HeightRequest = 15,
			Source = downIconSource
		};
		Grid.SetRow(downIcon, 1);
		Grid.SetColumn(downIcon, 0);
		legend.Children.Add(downIcon);

		var averageCaptionLabel = new Label
		{
			FontSize = 11,
			HorizontalOptions = LayoutOptions.CenterAndExpand,
			HorizontalTextAlignment = TextAlignment.Center,
			TextColor = secondaryTextColor,
			VerticalTextAlignment = TextAlignment.Center
		};
		Grid.SetRow(averageCaptionLabel, 0);
		Grid.SetRowSpan(averageCaptionLabel, 2);
		Grid.SetColumn(averageCaptionLabel, 1);
		var averageCaption = new TranslateExtension { Key = "DashboardAverageWeekString" };
		// ProvideValue turns the translation key into a Binding, which is then applied as the
		// label's text binding.
		averageCaptionLabel.SetBinding(Label.TextProperty, ((IMarkupExtension<Binding>)averageCaption).ProvideValue(null));
		legend.Children.Add(averageCaptionLabel);

		var averageLabel = new Label
		{
			FontSize = 15,
			HorizontalOptions = LayoutOptions.StartAndExpand,
			HorizontalTextAlignment = TextAlignment.Center,
			FontAttributes = FontAttributes.Bold,
			TextColor = Colors.Black,
			VerticalTextAlignment = TextAlignment.Center
		};
		Grid.SetRow(averageLabel, 0);
		Grid.SetRowSpan(averageLabel, 2);
		Grid.SetColumn(averageLabel, 2);
		// The average shown comes from the item's Average property.
		averageLabel.SetBinding(Label.TextProperty, "Average");
		legend.Children.Add(averageLabel);

		card.Children.Add(legend);
		// The returned root wraps the whole card.
		root.Children.Add(card);

		return root;
	}
}

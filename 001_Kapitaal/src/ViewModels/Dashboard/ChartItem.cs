/*
 * Turns a list of chart entries into bindable dashboard data: a localized title picked by the sell
 * flag, the mean of each entry's FirstValue shown in euros, and a y-axis formatter in thousands.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using CommunityToolkit.Mvvm.ComponentModel;
using Kapitaal.Models;

namespace Kapitaal.ViewModels.Dashboard;

public partial class ChartItem : ObservableObject
{
	[ObservableProperty]
	ObservableCollection<ChartItems> items;

	[ObservableProperty]
	string title;

	[ObservableProperty]
	string average;

	public ChartItem(List<ChartItems> items, bool isSell) {
		var tmpTitle = (isSell ? BaseViewModel.Localizer.Localize("Turnover").ToString() : BaseViewModel.Localizer.Localize("Expenditure").ToString()) + " " + BaseViewModel.Localizer.Localize("analysis");

		Items = new ObservableCollection<ChartItems>(items);

		// Mean over entries, e.g. FirstValue 100, 200, 300 gives 200, shown as "€ 200".
		var tmpAvg = (items.Sum(x => x.FirstValue) / items.Count);

		Average = "€ " + tmpAvg.ToString("F0");

		Title = tmpTitle;

	}


	public Func<double, string> FormatYAxisValue => (value) => {

		// Values above 1000 drop the decimal: 1500 gives "€ 2k", while 800 gives "€ 0.8k".
		var decimals = value > 1000 ? "F0" : "F1";
		return "€ " + (value / 1000).ToString(decimals) + "k";
	};


}

// Stand-in for UXDivers.Grial: chart views and series holding their properties (no drawing); series share the chart's BindingContext.
using System.Collections;
using System.Collections.ObjectModel;
using System.Collections.Specialized;

namespace UXDivers.Grial.Charts;

public class ChartBase : ContentView
{
    public static readonly BindableProperty DisplayLabelsProperty = Bp.Create<ChartBase, bool>("DisplayLabels");
    public static readonly BindableProperty LabelFontColorProperty = Bp.Create<ChartBase, Color>("LabelFontColor");
    public static readonly BindableProperty LabelFontSizeProperty = Bp.Create<ChartBase, double>("LabelFontSize", 10d);
    public static readonly BindableProperty ValueLabelFontColorProperty = Bp.Create<ChartBase, Color>("ValueLabelFontColor");
}

public class CategoryChartBase<TSeries> : ChartBase where TSeries : CategorySeries
{
    public static readonly BindableProperty SeriesProperty = Bp.Create<CategoryChartBase<TSeries>, ObservableCollection<TSeries>>(nameof(Series));
    public static readonly BindableProperty AxisFontColorProperty = Bp.Create<CategoryChartBase<TSeries>, Color>("AxisFontColor");
    public static readonly BindableProperty AxisLinesColorProperty = Bp.Create<CategoryChartBase<TSeries>, Color>("AxisLinesColor");
    public static readonly BindableProperty AxisLinesStrokeSizeProperty = Bp.Create<CategoryChartBase<TSeries>, double>("AxisLinesStrokeSize", 1d);
    public static readonly BindableProperty DisplayReferenceAxisProperty = Bp.Create<CategoryChartBase<TSeries>, bool>("DisplayReferenceAxis");
    public static readonly BindableProperty DisplayReferenceGridLinesProperty = Bp.Create<CategoryChartBase<TSeries>, bool>("DisplayReferenceGridLines");
    public static readonly BindableProperty DisplayValuesAxisProperty = Bp.Create<CategoryChartBase<TSeries>, bool>("DisplayValuesAxis");
    public static readonly BindableProperty LabelHorizontalAlignmentProperty = Bp.Create<CategoryChartBase<TSeries>, Microsoft.Maui.Graphics.HorizontalAlignment>("LabelHorizontalAlignment");
    public static readonly BindableProperty ReferenceValueFormatterProperty = Bp.Create<CategoryChartBase<TSeries>, Func<double, string>>("ReferenceValueFormatter");

    public CategoryChartBase()
    {
        var series = new ObservableCollection<TSeries>();
        series.CollectionChanged += (s, e) => ShareBindingContext();
        SetValue(SeriesProperty, series);
    }

    public ObservableCollection<TSeries> Series => (ObservableCollection<TSeries>)GetValue(SeriesProperty);

    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();
        ShareBindingContext();
    }

    void ShareBindingContext()
    {
        foreach (var series in Series)
            SetInheritedBindingContext(series, BindingContext);
    }
}

[ContentProperty(nameof(Series))]
public class CategoryChart : CategoryChartBase<CategorySeries>
{
}

public class ChartSeries : BindableObject
{
    public static readonly BindableProperty ItemsSourceProperty = Bp.Create<ChartSeries, IEnumerable>("ItemsSource");
    public static readonly BindableProperty ValuePathProperty = Bp.Create<ChartSeries, string>("ValuePath");
    public static readonly BindableProperty LabelPathProperty = Bp.Create<ChartSeries, string>("LabelPath");
}

public class CategorySeries : ChartSeries
{
    public static readonly BindableProperty ColorProperty = Bp.Create<CategorySeries, Color>("Color");
}

public class LineSeries : CategorySeries
{
    public static readonly BindableProperty LineStrokeSizeProperty = Bp.Create<LineSeries, double>("LineStrokeSize", 2d);
    public static readonly BindableProperty CurveFactorProperty = Bp.Create<LineSeries, double>("CurveFactor");
    public static readonly BindableProperty DisplayPointsProperty = Bp.Create<LineSeries, bool>("DisplayPoints");
}

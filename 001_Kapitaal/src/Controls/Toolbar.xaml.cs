/*
 * Lays out a toolbar as a Grid whose left, middle and right views are placed by property-changed
 * callbacks rather than by bindings in markup. Each callback adds the new view to the grid at a
 * fixed column: 0 for left, 1 for middle, 2 for right. The middle view can instead start at column
 * 0 and span three columns, covering the other two columns.
 */
namespace Kapitaal.Controls;

public partial class Toolbar : Grid
{
	#region Public Properties
	
	/// <summary>
	/// Read only inside the middle-section callback, so it must be set before MiddleSection is
	/// assigned; changing it afterwards does not move a middle view that was already added.
	/// </summary>
	public bool ShouldMiddleSectionTakeEntireSpace
	{
		get => (bool)GetValue(ShouldMiddleSectionTakeEntireSpaceProperty);
		set => SetValue(ShouldMiddleSectionTakeEntireSpaceProperty, value);
	}
	public static readonly BindableProperty ShouldMiddleSectionTakeEntireSpaceProperty = BindableProperty.Create(
		propertyName: nameof(ShouldMiddleSectionTakeEntireSpace),
		returnType: typeof(bool),
		declaringType: typeof(Toolbar),
		defaultValue: false);
	
	public View? LeftSection
	{
		get => (View?)GetValue(LeftSectionProperty);
		set => SetValue(LeftSectionProperty, value);
	}
	
	public static readonly BindableProperty LeftSectionProperty = BindableProperty.Create(
		propertyName: nameof(LeftSection),
		returnType: typeof(View),
		declaringType: typeof(Toolbar),
		defaultValue: default(View),
		propertyChanged: OnLeftSectionValueChanged);

	public View? MiddleSection
	{
		get => (View?)GetValue(MiddleSectionProperty);
		set => SetValue(MiddleSectionProperty, value);
	}
	
	public static readonly BindableProperty MiddleSectionProperty = BindableProperty.Create(
		propertyName: nameof(MiddleSection),
		returnType: typeof(View),
		declaringType: typeof(Toolbar),
		defaultValue: default(View),
		propertyChanged: OnMiddleSectionValueChanged);

	public View? RightSection
	{
		get => (View?)GetValue(RightSectionProperty);
		set => SetValue(RightSectionProperty, value);
	}
	
	public static readonly BindableProperty RightSectionProperty = BindableProperty.Create(
		propertyName: nameof(RightSection),
		returnType: typeof(View),
		declaringType: typeof(Toolbar),
		defaultValue: default(View),
		propertyChanged: OnRightSectionValueChanged);
	#endregion
	
	#region Constructors
	public Toolbar()
	{
		ShouldMiddleSectionTakeEntireSpace = false;
		InitializeComponent();
	}
	#endregion
	
	#region Internal Methods
	/// <summary>
	/// Runs on each change of LeftSection and adds the new view to column 0.
	/// </summary>
	static void OnLeftSectionValueChanged(BindableObject bindable, object oldValue, object newValue)
	{
		if (bindable is not Toolbar toolbar)
			return;
		
		var newContent = (View)newValue;
		
		toolbar.Add(newContent, column: 0);
	}
	
	static void OnMiddleSectionValueChanged(BindableObject bindable, object oldValue, object newValue)
	{
		if (bindable is not Toolbar toolbar)
			return;
		
		var newContent = (View)newValue;
		
		// With the flag true, the view is added at column 0 and spans columns 0 through 2;
		// otherwise it goes into column 1 alone.
		if (toolbar.ShouldMiddleSectionTakeEntireSpace)
		{
			toolbar.Add(newContent, column:0);
			Grid.SetColumnSpan(newContent, 3);
		}
		else
		{
			toolbar.Add(newContent, column:1);
		}
	}
	
	/// <summary>
	/// Mirrors the left callback, adding the new view to column 2.
	/// </summary>
	static void OnRightSectionValueChanged(BindableObject bindable, object oldValue, object newValue)
	{
		if (bindable is not Toolbar toolbar)
			return;
		
		var newContent = (View)newValue;
		
		toolbar.Add(newContent, column:2);
	}
	#endregion
}

/*
 * Swipe view whose layout comes entirely from its paired XAML markup.
 */
namespace Kapitaal.Views.Templates.Chat;

public partial class RightAudioMessageItemTemplate : SwipeView
{
	public RightAudioMessageItemTemplate()
	{
		InitializeComponent();
	}
}

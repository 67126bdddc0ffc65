// Stand-in for Mopups: the animation contract a PopupPage's Animation property holds.
namespace Mopups.Animations.Base;

public interface IPopupAnimation
{
}

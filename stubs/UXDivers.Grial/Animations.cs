// Stand-in for UXDivers.Grial: animation descriptions and the trigger action that would start them (no motion).
namespace UXDivers.Grial.Animations;

public enum EasingType
{
    Linear,
    SinIn,
    SinOut,
    SinInOut,
}

public abstract class AnimationBase
{
    public VisualElement Target { get; set; }

    public int Duration { get; set; }

    public int Delay { get; set; }

    public EasingType Easing { get; set; }
}

public class AnimationReset : AnimationBase
{
    public double Rotation { get; set; }
}

public class AnimationRotateTo : AnimationBase
{
    public double Rotation { get; set; }
}

public class AnimationStoryboard
{
    public IList<AnimationBase> Animations { get; } = new List<AnimationBase>();
}

public class StartAnimation : TriggerAction<VisualElement>
{
    public AnimationBase Animation { get; set; }

    protected override void Invoke(VisualElement sender)
    {
    }
}

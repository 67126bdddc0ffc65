namespace Kapitaal.Handlers
{
    public partial class ButtonThatDoesntFuckUpThePaddingPartClass
    {
    }
}

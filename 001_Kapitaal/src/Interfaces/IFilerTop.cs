namespace Kapitaal.Interfaces;

/// <summary>
/// Measures the space each platform keeps free at the top of the screen.
/// </summary>
public interface IFilerTop
{
    double Measure();
}

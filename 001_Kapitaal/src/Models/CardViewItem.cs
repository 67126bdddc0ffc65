namespace Kapitaal.Models;

/// <summary>
/// One dashboard card: a caption, the year and the amount, on the card's colour.
/// </summary>
public class CardViewItem
{
    public Color Color { get; set; }
    public string Lable { get; set; }
    public string Year { get; set; }
    public string Amount { get; set; }
}

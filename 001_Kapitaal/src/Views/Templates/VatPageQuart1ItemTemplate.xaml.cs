/*
 * Grid-based item template whose constructor builds its layout from the paired XAML markup.
 */
using UXDivers.Grial;

namespace Kapitaal.Views.Templates;

public partial class VatPageQuart1ItemTemplate : Grid
{
    public VatPageQuart1ItemTemplate()
    {
        InitializeComponent();
    }
}

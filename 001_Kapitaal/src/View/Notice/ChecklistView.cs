/*
 * Holds a timer field for the checklist page, with the full type name fixing it to System.Timers.
 */
using System.Timers;

namespace Kapitaal.Views.Notice;

public partial class ChecklistView : ContentPage
{
    private System.Timers.Timer timer;
}

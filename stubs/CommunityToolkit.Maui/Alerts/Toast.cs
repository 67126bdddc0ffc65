// Stand-in for CommunityToolkit.Maui: the toast; nothing is drawn here, Show only completes.
using CommunityToolkit.Maui.Core;

namespace CommunityToolkit.Maui.Alerts;

public interface IToast
{
    Task Show(CancellationToken token = default);
}

public class Toast : IToast
{
    public string Text { get; init; }
    public ToastDuration Duration { get; init; }
    public double TextSize { get; init; }

    public static IToast Make(string message, ToastDuration duration = ToastDuration.Short, double textSize = 14) =>
        new Toast { Text = message, Duration = duration, TextSize = textSize };

    public Task Show(CancellationToken token = default) => Task.CompletedTask;
}

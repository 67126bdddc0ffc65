/*
 * Shows a message popup that closes itself after two seconds unless the close handler runs first.
 * Both paths stop the timer, pop the popup and complete PopupClosedTask, so callers can await
 * dismissal.
 */
using System;
using System.Threading.Tasks;
using System.Timers;
using System.Diagnostics.CodeAnalysis;

namespace Kapitaal;

public partial class SuccessPopup : Mopups.Pages.PopupPage
{
private System.Timers.Timer _timer;
/// <summary>
/// TrySetResult is used on both close paths, so a second completion is ignored instead of throwing.
/// </summary>
private readonly TaskCompletionSource<bool> _popupClosedTcs;
public static readonly BindableProperty SuccessMessageProperty = BindableProperty.Create(
nameof(SuccessMessage),
typeof(string),
typeof(SuccessPopup),
string.Empty,
BindingMode.OneWay
);
public string SuccessMessage
{
get => (string)GetValue(SuccessMessageProperty);
set => SetValue(SuccessMessageProperty, value);
}
public Task PopupClosedTask => _popupClosedTcs.Task;
public SuccessPopup()
{
InitializeComponent();
_popupClosedTcs = new TaskCompletionSource<bool>();
StartAutoCloseTimer();
}
private void StartAutoCloseTimer()
{
_timer = new System.Timers.Timer(2000);
_timer.Elapsed += OnTimerElapsed;
// Elapsed fires only once.
_timer.AutoReset = false;
_timer.Start();
}
private async void OnTimerElapsed(object? sender, ElapsedEventArgs e)
{
_timer.Stop();
_timer.Dispose();
try
{
// Check if popup is still current before closing
if (Mopups.Services.MopupService.Instance.PopupStack.Contains(this))
{
// Elapsed runs on a thread-pool thread, so the pop is sent to the UI dispatcher.
await Application.Current.Dispatcher.DispatchAsync(async () =>
{
await Mopups.Services.MopupService.Instance.PopAsync();
_popupClosedTcs?.TrySetResult(true);
});
}
}
catch (Exception)
{
// Gracefully handle any exceptions during popup closure
// The popup may have been replaced by another popup
}
}
private void OnClose(object sender, EventArgs e)
{
// Stopping the timer first keeps it from popping again after a manual close.
_timer?.Stop();
_timer?.Dispose();
Mopups.Services.MopupService.Instance.PopAsync();
_popupClosedTcs.TrySetResult(true);
}
}

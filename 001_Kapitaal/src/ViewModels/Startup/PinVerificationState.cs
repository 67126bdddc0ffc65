/*
 * Two PIN entry stages; FirstEntry, being zero, is the default.
 */
namespace Kapitaal.ViewModels.Startup
{
    public enum PinVerificationState
    {
        FirstEntry,
        SecondEntry
    }
}

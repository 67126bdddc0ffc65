/*
 * Seven notification kinds numbered 0 to 6; Confirmation is the default.
 */
namespace Kapitaal;

public enum NotificationType
{
	Confirmation,
	Notification,
	Success,
	Error,
	Warning,
	Status1,
	Status2
}

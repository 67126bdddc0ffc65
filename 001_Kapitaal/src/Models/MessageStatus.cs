/*
 * Message delivery states in order Sent, Received, Read, numbered 0 to 2.
 */
namespace Kapitaal.Models;

public enum MessageStatus
{
	Sent,
	Received,
	Read
}

/*
 * Message content kinds; Text, being zero, is the default.
 */
namespace Kapitaal.Models;

public enum MessageType
{
	Text,
	File,
	Record
}

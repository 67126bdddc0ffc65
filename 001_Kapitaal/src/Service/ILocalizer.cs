/*
 * Maps a string key to its localized text.
 */
namespace Kapitaal.Service;

public interface ILocalizer
{
	string Localize(string key);
}

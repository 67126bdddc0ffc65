/*
 * Key-value storage; the non-generic GetValue forwards to GetValue<string>, so implementations
 * need only the generic form.
 */
namespace Kapitaal.Service;

public interface IStorageService
{
	void SaveKeyValuePairAsync(string key, object value);
	void ClearKeyValuePairAsync(string key);
	T GetValue<T>(string key, string defaultValue = "");
	string GetValue(string key, string defaultValue) => GetValue<string>(key, defaultValue);
	bool ContainsKey(string key);
}

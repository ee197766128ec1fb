/*
 * Declares a settings-store contract where values are addressed by category, path and name. Reads
 * return a tuple of an int status and the value. Writes and removals also take a storage number
 * and return only the int status.
 */
namespace Settings;

public interface IGalretiaSettingsStub
{
    /// <summary>
    /// Init may be called with no argument, since path defaults to an empty string.
    /// </summary>
    bool Init(string path = "");
    (int hr, bool ret) GetBoolean(uint category, string path, string name);
    int SetBoolean(uint storage, uint category, string path, string name, bool value);
    int RemoveBoolean(uint storage, uint category, string path, string name);
    int RemoveBlocks(uint storage, string url);
    (int hr, int count) GetSubPathCount(uint category, string path);
    (int hr, string subPath) GetSubPath(uint category, string path, int index);
    (int hr, string value) GetString(uint category, string path, string name);
    int SetString(uint storage, uint category, string path, string name, string value);
    int SetNumeric(uint storage, uint category, string path, string name, int value);
    int ResetStorage(uint storage);

    (int hr, string mapping) GetPathMapping(uint storage, uint category);
    (int hr, bool ret) GetPermission(uint category, string path);
}

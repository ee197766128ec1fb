/*
 * Exposes the native settings library through one shared instance for Init and static methods for
 * every other call, each passing its arguments unchanged to a P/Invoke entry point and returning
 * the raw int status. Reads that produce text go through ReadString, which makes a
 * MAX_LENGTH-character StringBuilder, lets the entry point fill it and copies the text out
 * whatever status comes back. Boolean and count reads use ref parameters, so the caller's variable
 * changes only if the library writes to it. Init is the only call here that sets the storage path.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using static Settings.CtxSettingsConst;

namespace Settings {
  /// <summary>
  /// P/Invoke wrapper of the native settings library; each call returns the library's status code,
  /// read as StatusTypes.
  /// </summary>
  public class CtxSettings {
    /// <summary>
    /// Created once, on first use of the class; with the private constructor below, GetSettings
    /// always hands out this same instance.
    /// </summary>
    private static readonly CtxSettings settings = new CtxSettings();

    private CtxSettings() { }

    public static CtxSettings GetSettings() {
      return settings;
    }

    /// <summary>
    /// Hands the storage path to the library; an empty path keeps the library's own default.
    /// </summary>
    public bool Init(string path) {
      // Only an exact SETTINGS_STATUS_SUCCESS gives true; any other status gives false, and the
      // status code itself is dropped.
      return CtxSetStoragePath(path) == (int)StatusTypes.SETTINGS_STATUS_SUCCESS;
    }

    /// <summary>
    /// The library gets a reference to the caller's variable, so the value stays as the caller set
    /// it unless the library writes to it; check the returned status before using the value.
    /// </summary>
    public static int GetBoolean(uint category, string path, string name, ref bool value) {
      return CtxGetBoolean(category, path, name, ref value);
    }

    public static int SetBoolean(uint storage, uint category, string path, string name, bool value) {
      return CtxSetBoolean(storage, category, path, name, value);
    }

    public static int RemoveBoolean(uint storage, uint category, string path, string name) {
      return CtxRemoveBoolean(storage, category, path, name);
    }

    public static int RemoveBlocks(uint storage, string url) {
      return CtxRemoveBlocks(storage, url);
    }

    /// <summary>
    /// As with GetBoolean, count is changed only if the library writes it, so check the status
    /// first.
    /// </summary>
    public static int GetSubPathCount(uint category, string path, ref int count) {
      return CtxGetSubPathCount(category, path, ref count);
    }

    public static int GetSubPath(uint category, string path, int index, out string subPath) {
      // The lambda captures category, path and index, and ReadString supplies the buffer and its
      // capacity.
      return ReadString((buffer, length) => CtxGetSubPath(category, path, index, buffer, length), out subPath);
    }

    public static int GetString(uint category, string path, string name, out string value) {
      return ReadString((buffer, length) => CtxGetString(category, path, name, buffer, length), out value);
    }

    public static int SetString(uint storage, uint category, string path, string name, string value) {
      return CtxSetString(storage, category, path, name, value);
    }

    public static int SetNumeric(uint storage, uint category, string path, string name, int value) {
      return CtxSetNumeric(storage, category, path, name, value);
    }

    public static int ResetStorage(uint storage) {
      return CtxResetStorage(storage);
    }

    public static int GetPathMapping(uint storage, uint category, out string value) {
      return ReadString((buffer, length) => CtxGetPathMapping(storage, category, buffer, length), out value);
    }

    public static int GetPermission(uint category, string path, ref bool value) {
      return CtxGetPermission(category, path, ref value);
    }

    // The library writes a string result into a buffer of MAX_LENGTH characters.
    private static int ReadString(Func<StringBuilder, int, int> read, out string value) {
      // The buffer's capacity and the length passed to the library both come from MAX_LENGTH, so
      // the library is told exactly how many characters it may write.
      StringBuilder buffer = new StringBuilder(MAX_LENGTH);
      int rv = read(buffer, MAX_LENGTH);
      // The text is copied out before rv is looked at, so on failure value holds whatever the
      // library left in the buffer, or nothing if it wrote nothing.
      value = buffer.ToString();
      return rv;
    }

    // Each entry point carries its export name as listed in CtxSettingsConst; string results are
    // written into a caller buffer of the given length in characters.
    [DllImport(SettingsLibName, CharSet = CharSet.Unicode)]
    private static extern int CtxSetStoragePath(string path);

    /// <summary>
    /// With CharSet.Unicode, strings are marshaled as UTF-16, and a StringBuilder's capacity counts
    /// UTF-16 characters; by default a bool is marshaled as a 4-byte Win32 BOOL.
    /// </summary>
    [DllImport(SettingsLibName, CharSet = CharSet.Unicode)]
    private static extern int CtxGetBoolean(uint category, string path, string name, ref bool value);

    [DllImport(SettingsLibName, CharSet = CharSet.Unicode)]
    private static extern int CtxSetBoolean(uint storage, uint category, string path, string name, bool value);

    [DllImport(SettingsLibName, CharSet = CharSet.Unicode)]
    private static extern int CtxRemoveBoolean(uint storage, uint category, string path, string name);

    [DllImport(SettingsLibName, CharSet = CharSet.Unicode)]
    private static extern int CtxRemoveBlocks(uint storage, string url);

    /// <summary>
    /// The ref int is passed as a pointer to the caller's int.
    /// </summary>
    [DllImport(SettingsLibName, CharSet = CharSet.Unicode)]
    private static extern int CtxGetSubPathCount(uint category, string path, ref int count);

    /// <summary>
    /// The StringBuilder is marshaled as an in/out buffer of its capacity, and length tells the
    /// library that size.
    /// </summary>
    [DllImport(SettingsLibName, CharSet = CharSet.Unicode)]
    private static extern int CtxGetSubPath(uint category, string path, int index, StringBuilder subPath, int length);

    [DllImport(SettingsLibName, CharSet = CharSet.Unicode)]
    private static extern int CtxGetString(uint category, string path, string name, StringBuilder value, int length);

    [DllImport(SettingsLibName, CharSet = CharSet.Unicode)]
    private static extern int CtxSetString(uint storage, uint category, string path, string name, string value);

    [DllImport(SettingsLibName, CharSet = CharSet.Unicode)]
    private static extern int CtxSetNumeric(uint storage, uint category, string path, string name, int value);

    [DllImport(SettingsLibName, CharSet = CharSet.Unicode)]
    private static extern int CtxResetStorage(uint storage);

    [DllImport(SettingsLibName, CharSet = CharSet.Unicode)]
    private static extern int CtxGetPathMapping(uint storage, uint category, StringBuilder mapping, int length);

    [DllImport(SettingsLibName, CharSet = CharSet.Unicode)]
    private static extern int CtxGetPermission(uint category, string path, ref bool value);
  }
}

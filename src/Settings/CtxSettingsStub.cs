/*
 * Fits the static CtxSettings calls to the IGalretiaSettingsStub interface. Each method passes its
 * arguments through unchanged. Init goes through the object that CtxSettings.GetSettings()
 * returns, and every other method calls a static member. Where the underlying call reports a value
 * through ref or out, the method returns a tuple with the status code first and the value second.
 */
using System.Text;
using static Settings.CtxSettingsConst;

namespace Settings {
  public class CtxSettingsStub : IGalretiaSettingsStub {
    public bool Init(string path = "") {
      return CtxSettings.GetSettings().Init(path);
    }

    /// <summary>
    /// value starts as false and is passed by ref, so the tuple holds false whenever the call does
    /// not write to it.
    /// </summary>
    public (int, bool) GetBoolean(uint category, string path, string name) {
      bool value = false;
      int rv = CtxSettings.GetBoolean(category, path, name, ref value);
      return (rv, value);
    }

    public int SetBoolean(uint storage, uint category, string path, string name, bool value) {
      return CtxSettings.SetBoolean(storage, category, path, name, value);
    }

    public int RemoveBoolean(uint storage, uint category, string path, string name) {
      return CtxSettings.RemoveBoolean(storage, category, path, name);
    }

    public int RemoveBlocks(uint storage, string url) {
      return CtxSettings.RemoveBlocks(storage, url);
    }

    /// <summary>
    /// count starts at 0 and is passed by ref, so the tuple holds 0 if the call does not set it.
    /// </summary>
    public (int, int) GetSubPathCount(uint category, string path) {
      int count = 0;
      int rv = CtxSettings.GetSubPathCount(category, path, ref count);
      return (rv, count);
    }

    /// <summary>
    /// The callee must assign an out argument, so subPath needs no starting value here, and the
    /// same holds for GetString and GetPathMapping.
    /// </summary>
    public (int, string) GetSubPath(uint category, string path, int index) {
      string subPath;
      int rv = CtxSettings.GetSubPath(category, path, index, out subPath);
      return (rv, subPath);
    }

    public (int, string) GetString(uint category, string path, string name) {
      string value;
      int rv = CtxSettings.GetString(category, path, name, out value);
      return (rv, value);
    }

    public int SetString(uint storage, uint category, string path, string name, string value) {
      return CtxSettings.SetString(storage, category, path, name, value);
    }


    public int SetNumeric(uint storage, uint category, string path, string name, int value) {
      return CtxSettings.SetNumeric(storage, category, path, name, value);
    }

    public int ResetStorage(uint storage) {
      return CtxSettings.ResetStorage(storage);
    }

    public (int, string) GetPathMapping(uint storage, uint category) {
      string value;
      int rv = CtxSettings.GetPathMapping(storage, category, out value);
      return (rv, value);
    }

    /// <summary>
    /// Unlike GetBoolean, this value starts as true, so a permission the call does not write comes
    /// back as true.
    /// </summary>
    public (int, bool) GetPermission(uint category, string path) {
      bool value = true;
      int rv = CtxSettings.GetPermission(category, path, ref value);
      return (rv, value);
    }
  }
}

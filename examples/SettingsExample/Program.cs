using System;
using static Settings.CtxSettingsConst;

namespace Settings.Example {
  /// <summary>
  /// Writes a value through CtxSettingsStub as a string, a boolean flag and a number, reads it
  /// back and lists the sub paths of the parent path.
  /// </summary>
  public static class Program {
    public static int Main(string[] args) {
      if (args.Length != 3) {
        Console.Error.WriteLine("Usage: SettingsExample.exe <path> <name> <value>");
        return 1;
      }
      string path = args[0], name = args[1], value = args[2];
      // The flag is set and the number holds the value when the value is a non-zero integer.
      int.TryParse(value, out int number);
      bool flag = number != 0;
      uint storage = (uint)StorageType.User, category = (uint)Category.Company;

      IGalretiaSettingsStub settings = new CtxSettingsStub();
      Console.WriteLine($"Init: {settings.Init()}");
      Console.WriteLine($"SetString {name} = {value}: {(StatusTypes)settings.SetString(storage, category, path, name, value)}");
      Console.WriteLine($"SetBoolean {name} = {flag}: {(StatusTypes)settings.SetBoolean(storage, category, path, name, flag)}");
      Console.WriteLine($"SetNumeric {name} = {number}: {(StatusTypes)settings.SetNumeric(storage, category, path, name, number)}");

      var text = settings.GetString(category, path, name);
      Console.WriteLine($"GetString {name}: {(StatusTypes)text.hr} {text.value}");
      var boolean = settings.GetBoolean(category, path, name);
      Console.WriteLine($"GetBoolean {name}: {(StatusTypes)boolean.hr} {boolean.ret}");

      int last = path.LastIndexOf('\\');
      string parent = last < 0 ? "" : path.Substring(0, last);
      var count = settings.GetSubPathCount(category, parent);
      Console.WriteLine($"GetSubPathCount \"{parent}\": {(StatusTypes)count.hr} {count.count}");
      for (int i = 0; i < count.count; i++) {
        var subPath = settings.GetSubPath(category, parent, i);
        Console.WriteLine($"GetSubPath {i}: {(StatusTypes)subPath.hr} {subPath.subPath}");
      }
      return 0;
    }
  }
}

/*
 * Runs the settings interface end to end: it writes under User, GPO and Cloud storage, then checks
 * reads, sub path listing, removals, permissions and path mapping. Status codes are compared as
 * ints with SETTINGS_STATUS_SUCCESS and SETTINGS_STATUS_NOT_FOUND, and reads return a (status,
 * value) tuple. The tests share one store, so each writes under its own top-level path and their
 * order does not matter.
 */
using Settings;
using Xunit;
using static Settings.CtxSettingsConst;

namespace UpdateClient.Tests {
  // The stand-in settings library keeps one store per process: each test writes under its own path.
  public class SettingsTests {
    /// <summary>
    /// Storage and category are kept as uint because the settings calls take them that way.
    /// </summary>
    private const uint User = (uint)StorageType.User, Gpo = (uint)StorageType.GPO, Company = (uint)Category.Company;
    private const int Success = (int)StatusTypes.SETTINGS_STATUS_SUCCESS, NotFound = (int)StatusTypes.SETTINGS_STATUS_NOT_FOUND;
    private readonly IGalretiaSettingsStub settings = new CtxSettingsStub();

    [Fact]
    public void ValuesWrittenThroughTheStubReadBackAndListAsSubPaths() {
      Assert.True(settings.Init());
      Assert.Equal(Success, settings.SetString(User, Company, @"Job\Display", "Scale", "125 %"));
      Assert.Equal(Success, settings.SetBoolean(User, Company, @"Job\Display", "Enabled", true));
      Assert.Equal(Success, settings.SetNumeric(User, Company, @"Job\Audio\Out", "Level", 3));

      Assert.Equal((Success, "125 %"), settings.GetString(Company, @"Job\Display", "Scale"));
      Assert.Equal((Success, true), settings.GetBoolean(Company, @"Job\Display", "Enabled"));
      // Job holds Display and Audio, where Audio\Out counts as Audio, so the count is 2. Indices 0
      // and 1 list them in alphabetical order, and index 2 is past the end, which gives
      // INVALID_ARGUMENT.
      Assert.Equal((Success, 2), settings.GetSubPathCount(Company, "Job"));
      Assert.Equal((Success, "Audio"), settings.GetSubPath(Company, "Job", 0));
      Assert.Equal((Success, "Display"), settings.GetSubPath(Company, "Job", 1));
      Assert.Equal((int)StatusTypes.SETTINGS_STATUS_INVALID_ARGUMENT, settings.GetSubPath(Company, "Job", 2).Item1);
    }

    [Fact]
    public void ReadsTakeTheGpoValueFirstAndMissingValuesLeaveTheCallersValue() {
      settings.SetString(User, Company, "Read", "Both", "user");
      // Both gets a User value and then a GPO value; the read further down must return the GPO
      // one.
      settings.SetString(Gpo, Company, "Read", "Both", "policy");
      settings.SetString(User, Company, "Read", "UserOnly", "user");
      settings.SetNumeric(User, Company, "Read", "Number", 1);
      Assert.Equal((Success, "policy"), settings.GetString(Company, "Read", "Both"));
      Assert.Equal((Success, "user"), settings.GetString(Company, "Read", "UserOnly"));
      // Values are kept per category, so a Policy read finds nothing written under Company.
      Assert.Equal(NotFound, settings.GetString((uint)Category.Policy, "Read", "Both").Item1);

      bool value = true;
      // Calls CtxSettings directly to reach the ref parameter: a name stored as a number is not
      // found as a boolean, and value keeps the true it already had.
      Assert.Equal(NotFound, CtxSettings.GetBoolean(Company, "Read", "Number", ref value));
      Assert.True(value);
    }

    [Fact]
    public void RemovalsDropOneValueABlockOrAStorage() {
      settings.SetBoolean(User, Company, @"Remove\Kept", "Flag", true);
      settings.SetBoolean(User, Company, @"Remove\Kept", "Dropped", true);
      Assert.Equal(Success, settings.RemoveBoolean(User, Company, @"Remove\Kept", "Dropped"));
      Assert.Equal(NotFound, settings.RemoveBoolean(User, Company, @"Remove\Kept", "Dropped"));
      Assert.Equal((Success, true), settings.GetBoolean(Company, @"Remove\Kept", "Flag"));

      settings.SetString(User, Company, @"Remove\Block\Inner", "Name", "a");
      settings.SetString(Gpo, Company, @"Remove\Block\Policy", "Name", "b");
      // Removing the User block leaves the GPO value under Remove\Block\Policy, so one sub path
      // remains; Remove\Kept is outside the block and is untouched.
      Assert.Equal(Success, settings.RemoveBlocks(User, @"Remove\Block"));
      Assert.Equal((Success, 1), settings.GetSubPathCount(Company, @"Remove\Block"));
      Assert.Equal((Success, true), settings.GetBoolean(Company, @"Remove\Kept", "Flag"));

      const uint Cloud = (uint)StorageType.Cloud;
      settings.SetString(Cloud, Company, "Reset", "Name", "a");
      // Resetting Cloud drops Reset\Name, which no other storage holds, so the read then reports
      // NotFound.
      Assert.Equal(Success, settings.ResetStorage(Cloud));
      Assert.Equal(NotFound, settings.GetString(Company, "Reset", "Name").Item1);
    }

    [Fact]
    public void PermissionIsRefusedUnderAGpoValue() {
      settings.SetBoolean(Gpo, Company, @"Permission\Locked", "Flag", false);
      settings.SetBoolean(User, Company, @"Permission\Open", "Flag", false);
      // A GPO value at or below a path refuses permission there. Permission contains Locked, so it
      // is refused. Open has only a User value, so it is allowed. Policy sees no GPO value.
      Assert.Equal((Success, false), settings.GetPermission(Company, "Permission"));
      Assert.Equal((Success, false), settings.GetPermission(Company, @"Permission\Locked"));
      Assert.Equal((Success, true), settings.GetPermission(Company, @"Permission\Open"));
      Assert.Equal((Success, true), settings.GetPermission((uint)Category.Policy, "Permission"));
    }

    [Fact]
    public void PathMappingJoinsTheStoragePathWithStorageAndCategory() {
      Assert.True(settings.Init("/var/settings"));
      // The mapping is the storage path followed by the storage and category values, joined with
      // backslashes; the test expects User to show as 4 and Company as 2.
      Assert.Equal((Success, @"/var/settings\4\2"), settings.GetPathMapping(User, Company));
    }
  }
}

/*
 * Tests the service settings store against a temporary XML file and the timer interval rule. Each
 * test instance writes a bare configuration file, and ConfigurationCheck fills in every key, so
 * each test starts from empty values. The tests cover typed reads and writes, the defaults and
 * exceptions for empty or unknown keys, and list saves that replace earlier lists. TimerUtilTests
 * builds "H:M" times relative to now and checks the interval to the next one.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Service;
using Xunit;

public class ServiceConfigTests : IDisposable
{
    static readonly string[] Keys = { "1cVersion", "1cUseJournal", "1cConnectionType", "1cPath", "1cServer", "1cRef", "1cUser",
        "1cPassword", "1cConnectionString", "ApiUri", "RootUri", "QuararexEmail", "QuararexPassword", "QuararexCompanyKey",
        "SyncDate", "SyncDay", "DeleteCommerceML", "Suppliers" };

    /// <summary>
    /// xUnit creates a new instance for each test, so every test gets its own uniquely named file,
    /// which Dispose deletes.
    /// </summary>
    readonly string path = Path.Combine(Path.GetTempPath(), "service-config-" + Guid.NewGuid() + ".xml");
    readonly ServiceConfig config;

    public ServiceConfigTests()
    {
        File.WriteAllText(path, "<?xml version=\"1.0\" encoding=\"utf-8\"?><configuration />");
        config = new ServiceConfig(path);
        config.ConfigurationCheck();
    }

    public void Dispose() { File.Delete(path); }

    [Fact]
    public void CheckOnBareFileAddsEveryKeyAndKeepsValuesOfEachKindOnRerun()
    {
        // After the check, each of the 18 keys exists with an empty value.
        Assert.All(Keys, k => Assert.Equal(string.Empty, config.GetValue(k)));
        Assert.Empty(config.GetSuppliers());
        Assert.Empty(config.GetSuppliersCache());
        Assert.Empty(config.GetCompaniesCache());

        var date = new DateTime(2024, 3, 15, 13, 45, 10);
        config.SetValue("ApiUri", "http://127.0.0.1:8080/api/");
        config.SetBooleanValue("1cUseJournal", true);
        config.SetBooleanValue("DeleteCommerceML", false);
        config.SetNumericValue("SyncDay", 12);
        config.SetDateTimeValue("SyncDate", date);
        // A second check must keep the values already set.
        config.ConfigurationCheck();

        Assert.Equal("http://127.0.0.1:8080/api/", config.GetValue("ApiUri"));
        Assert.True(config.GetBooleanValue("1cUseJournal"));
        Assert.False(config.GetBooleanValue("DeleteCommerceML"));
        Assert.Equal(12, config.GetNumericValue("SyncDay"));
        Assert.Equal(date, config.GetDateTimeValue("SyncDate"));
        // The file holds exactly one element per key, so rerunning the check added no duplicates.
        Assert.Equal(Keys.Length, XDocument.Load(path).Root.Element("appSettings").Elements().Count());
    }

    [Fact]
    public void EmptyOrMissingValuesFallBackOrThrowAsDocumented()
    {
        // An empty boolean value and an unknown key both read as false.
        Assert.False(config.GetBooleanValue("1cUseJournal"));
        Assert.False(config.GetBooleanValue("NoSuchKey"));
        // An empty date reads as the current time.
        Assert.InRange(config.GetDateTimeValue("SyncDate"), DateTime.Now.AddMinutes(-1), DateTime.Now);
        // An empty numeric value does not parse and throws, while an unknown key throws on plain
        // get and set.
        Assert.Throws<FormatException>(() => config.GetNumericValue("SyncDay"));
        Assert.Throws<NullReferenceException>(() => config.GetValue("NoSuchKey"));
        Assert.Throws<NullReferenceException>(() => config.SetValue("NoSuchKey", "x"));
        Assert.Empty(config.GetExecuteTimes());
    }

    [Fact]
    public void ExecuteTimesAndSupplierListsRoundTripAndEachSaveReplaces()
    {
        config.SaveExecuteTimes(new[] { "9:00", "18:30", "23:15" });
        // The second save replaces the three times instead of adding to them.
        config.SaveExecuteTimes(new[] { "8:00", "17:45" });
        Assert.Equal(new[] { "8:00", "17:45" }, config.GetExecuteTimes());

        var suppliers = new Dictionary<string, string> { { "a1", "Альфа" }, { "b2", "Бета" } };
        config.SaveSuppliers(new Dictionary<string, string> { { "old", "Old" } });
        config.SaveSuppliers(suppliers);
        config.SaveSuppliersCache(new Dictionary<string, string> { { "c3", "Гамма" } });
        config.SaveCompaniesCache(new Dictionary<string, string> { { "d4", "Company" } });

        Assert.Equal(suppliers, config.GetSuppliers());
        Assert.Equal(new Dictionary<string, string> { { "c3", "Гамма" } }, config.GetSuppliersCache());
        Assert.Equal(new Dictionary<string, string> { { "d4", "Company" } }, config.GetCompaniesCache());
    }
}

public class TimerUtilTests
{
    // "H:M" for a moment minutes away from now, counted from today's midnight (may exceed 24 h or go negative).
    static string At(int minutesFromNow, out DateTime moment)
    {
        // Whole minutes from today's midnight; at 23:30, At(61) gives 1471 minutes, which is
        // "24:31".
        var m = (int)(DateTime.Now.AddMinutes(minutesFromNow) - DateTime.Today).TotalMinutes;
        moment = DateTime.Today.AddMinutes(m);
        return (m / 60) + ":" + (m % 60);
    }

    [Fact]
    public void NextIntervalIsToEarliestComingTimeWithPassedTimesMovedToTomorrow()
    {
        DateTime soon, later, passed;
        // The times are deliberately unsorted; the one 61 minutes ahead is the earliest time still
        // to come.
        var times = new[] { At(180, out later), At(-30, out passed), At(61, out soon) };

        var interval = TimerUtil.GetNewTimerInterval(times);
        var expected = (soon - DateTime.Now).TotalMilliseconds;
        // A 2 s margin allows for the time that passes between computing the interval and
        // computing the expected value.
        Assert.InRange(interval, expected, expected + 2000);
        // A time already passed today counts from the same time tomorrow.
        interval = TimerUtil.GetNewTimerInterval(new[] { times[1] });
        expected = (passed.AddDays(1) - DateTime.Now).TotalMilliseconds;
        Assert.InRange(interval, expected, expected + 2000);
        // An empty list of times throws.
        Assert.Throws<ArgumentOutOfRangeException>(() => TimerUtil.GetNewTimerInterval(new string[0]));
    }
}

/*
 * Runs the sync service's timer pass against a newly registered portal company, with a settings
 * file written for this test. OnStart is invoked through reflection because it is not public, and
 * OnTimer runs one pass. The test checks the uploaded invoices, the stored sync date, the replaced
 * caches and the CommerceML folder. A second pass with file deletion off repeats the same
 * documents; the portal refuses them and the timer stays enabled.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceProcess;
using Service;
using VeldaVia;
using Xunit;

public class SyncTests : IDisposable
{
    readonly string settings = Path.GetTempFileName();
    /// <summary>
    /// The folder for CommerceML files sits next to the service assembly.
    /// </summary>
    readonly string folder = Path.Combine(Path.GetDirectoryName(typeof(SyncService).Assembly.Location), "CommerceML");

    public void Dispose() { File.Delete(settings); }

    [Fact]
    public void SyncPassUploadsStandInDocumentsAndARefusedRepeatLeavesTheServiceRunning()
    {
        string email, password, name = "Company " + Guid.NewGuid();
        var ctx = Portal.Register(out email, out password);
        ctx.AddCompany(new WH_COMPANIES { COMPANY_NAME = name, EXT_KEY = name });
        var company = ctx.GetAllowedCompanies().Single(r => r.COMPANY.COMPANY_NAME == name).ALLOW_TO_GUID;
        ctx.ChangeCompany(company.ToString());
        // The caches start with "old" entries, which the pass must replace.
        File.WriteAllText(settings, $@"<configuration><appSettings>
  <add key=""1cVersion"">82</add><add key=""1cUseJournal"">False</add><add key=""1cConnectionType"">File</add>
  <add key=""1cPath"">{Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ut11.json")}</add>
  <add key=""ApiUri"">{Portal.Api}</add><add key=""RootUri"">{Portal.Root}</add><add key=""QuararexEmail"">{email}</add>
  <add key=""QuararexPassword"">{password}</add><add key=""QuararexCompanyKey"">{company}</add>
  <add key=""SyncDay"">40</add><add key=""DeleteCommerceML"">True</add></appSettings>
  <customSettings><ExecuteTimes><time value=""3:00"" /></ExecuteTimes></customSettings>
  <appCache><suppliers><supplier id=""old"" name=""old"" /></suppliers><companies><company id=""old"" name=""old"" /></companies></appCache>
</configuration>");
        var config = new ServiceConfig(settings);
        Directory.CreateDirectory(folder);
        // Files already in the folder are recorded so that only files from this test are judged
        // and deleted.
        var files = Directory.GetFiles(folder);

        using (var service = new SyncService(settings))
        {
            typeof(ServiceBase).GetMethod("OnStart", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(service, new object[] { new string[0] });
            // One second is subtracted so that the stored SyncDate, which lies within this pass,
            // falls in range.
            var start = DateTime.Now.AddSeconds(-1);
            service.OnTimer();

            Assert.Equal(new[] { "0001", "0002" }, ctx.GetOutgoingInvoices().Select(r => r.DOC_NUMBER).OrderBy(r => r));
            Assert.InRange(DateTime.Parse(config.GetValue("SyncDate")), start, DateTime.Now);
            Assert.Equal(new[] { "Альфа", "Бета", "Гамма" }, config.GetSuppliersCache().Values.OrderBy(r => r));
            Assert.Equal(ctx.GetCompanies().ToDictionary(r => r.GUID_RECORD.ToString(), r => r.COMPANY_NAME), config.GetCompaniesCache());
            // With DeleteCommerceML True, the pass leaves no new files behind.
            Assert.Equal(files, Directory.GetFiles(folder));

            // This is written through a second settings object on the same file, so the next pass
            // must read it from there and keep its two files.
            config.SetBooleanValue("DeleteCommerceML", false);
            service.OnTimer();
            var kept = Directory.GetFiles(folder).Except(files).ToList();
            kept.ForEach(File.Delete);

            // The repeated documents are refused, so the count stays at 2, and the refusal leaves
            // the timer running.
            Assert.Equal(2, ctx.GetOutgoingInvoices().Count());
            Assert.Equal(2, kept.Count);
            Assert.True(service.timer.Enabled);
            service.Stop();
        }
    }
}

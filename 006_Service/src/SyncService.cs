/*
 * Windows service that, at each scheduled time, reads documents from a 1C infobase, uploads each
 * one to the portal as a CommerceML file, then stores the sync time and refreshes the supplier and
 * company caches. One non-repeating timer drives it. OnStart checks the settings and arms the
 * timer, and each tick runs Sync, logs any failure and rearms, so runs never overlap.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceProcess;
using System.Timers;
using System.Xml.Serialization;
using CommerceML.Version205;
using VeldaVia;
using ZalveVio;

namespace Service
{
    /// <summary>
    /// Syncs 1C to the portal at each of the settings file's execute times.
    /// </summary>
    public class SyncService : ServiceBase
    {
        internal ServiceConfig config;
        internal Timer timer = new Timer { AutoReset = false };

        public SyncService(string settingsFile)
        {
            ServiceName = "QuararexSync";
            config = new ServiceConfig(settingsFile);
            timer.Elapsed += (s, e) => OnTimer();
        }

        protected override void OnStart(string[] args)
        {
            config.ConfigurationCheck();
            Arm();
        }

        protected override void OnStop()
        {
            timer.Stop();
        }

        private void Arm()
        {
            // The interval is recomputed from the execute times on every arm, so each run waits
            // for the next scheduled time and not a fixed period.
            timer.Interval = TimerUtil.GetNewTimerInterval(config.GetExecuteTimes());
            timer.Start();
        }

        internal void OnTimer()
        {
            try
            {
                Sync();
            }
            catch (Exception ex)
            {
                // The failure is logged, not rethrown, so the schedule continues. SyncDate was not
                // advanced, so the next run reads the same period again.
                EventLog.WriteEntry(ex.ToString(), EventLogEntryType.Error);
            }
            Arm();
        }

        private I1C Connect()
        {
            // A full 1cConnectionString wins. Otherwise one is built: type Server with 1cServer
            // srv and 1cRef base gives Srvr="srv";Ref="base"; and any other type gives
            // File="<1cPath>";, with Usr and Pwd added in both cases.
            var connectionString = config.GetValue("1cConnectionString");
            if (string.IsNullOrEmpty(connectionString))
            {
                connectionString = (config.GetValue("1cConnectionType") == "Server"
                    ? string.Format("Srvr=\"{0}\";Ref=\"{1}\";", config.GetValue("1cServer"), config.GetValue("1cRef"))
                    : string.Format("File=\"{0}\";", config.GetValue("1cPath")))
                    + string.Format("Usr=\"{0}\";Pwd=\"{1}\";", config.GetValue("1cUser"), config.GetValue("1cPassword"));
            }
            // Only 77, 81 and 82 are accepted; any other value throws, and OnTimer logs it.
            switch (config.GetValue("1cVersion"))
            {
                case "77": return new _1Cv77(connectionString);
                case "81": return new _1Cv81(connectionString);
                case "82": return new _1Cv82(connectionString);
                default: throw new NotSupportedException("1cVersion: " + config.GetValue("1cVersion"));
            }
        }

        /// <summary>
        /// One pass: 1C documents as CommerceML files uploaded to the portal, then SyncDate and the caches.
        /// </summary>
        internal void Sync()
        {
            // now is taken before the pass and later saved as SyncDate, so it bounds this period
            // and starts the next.
            var now = DateTime.Now;
            var api = new QuararexApiContext(config.GetValue("ApiUri"), config.GetValue("RootUri"), config.GetValue("QuararexEmail"), config.GetValue("QuararexPassword"));
            api.ChangeCompany(config.GetValue("QuararexCompanyKey"));
            var folder = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "CommerceML");
            Directory.CreateDirectory(folder);
            var serializer = new XmlSerializer(typeof(КоммерческаяИнформация));
            var connector = Connect();
            try
            {
                // Without 1cUseJournal the selection depends only on the numeric SyncDay setting,
                // and SyncDate plays no part in it.
                var docs = config.GetBooleanValue("1cUseJournal")
                    ? connector.GetDocumentsByPeriod(config.GetDateTimeValue("SyncDate"), now)
                    : connector.GetDocumentsByDay(config.GetNumericValue("SyncDay"));
                foreach (var doc in docs)
                {
                    // A fresh GUID name keeps earlier files from being overwritten when
                    // DeleteCommerceML is off.
                    var file = Path.Combine(folder, Guid.NewGuid() + ".xml");
                    using (var stream = File.Create(file))
                    {
                        serializer.Serialize(stream, connector.GetCommerceML(doc));
                    }
                    using (var response = api.UploadOutgoingInvoicesSync(File.OpenRead(file), Path.GetFileName(file)))
                    {
                        // A rejected upload is only logged as a warning; the loop goes on, and
                        // SyncDate still advances.
                        if (!response.IsSuccessStatusCode)
                        {
                            EventLog.WriteEntry(file + ": " + response.Content.ReadAsStringAsync().Result, EventLogEntryType.Warning);
                        }
                    }
                    if (config.GetBooleanValue("DeleteCommerceML")) { File.Delete(file); }
                }
                // SyncDate and the suppliers cache are saved only when no exception interrupted
                // the documents loop.
                config.SetDateTimeValue("SyncDate", now);
                config.SaveSuppliersCache(connector.GetSuppliers());
            }
            finally
            {
                connector.Dispose();
            }
            // The companies cache is keyed by company GUID text, with the name as value, and is
            // filled after the connector is released.
            config.SaveCompaniesCache(api.GetCompanies().ToDictionary(r => r.GUID_RECORD.ToString(), r => r.COMPANY_NAME));
        }
    }
}

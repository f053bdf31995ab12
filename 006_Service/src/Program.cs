using System;
using System.Runtime.CompilerServices;
using System.ServiceProcess;

[assembly: InternalsVisibleTo("Service.Tests")]

namespace Service
{
    static class Program
    {
        /// <summary>
        /// The settings file is the first argument, else the program's own .config file
        /// (under mono-service: &lt;working directory&gt;/Service.exe.config).
        /// </summary>
        static void Main(string[] args)
        {
            ServiceBase.Run(new SyncService(args.Length > 0 ? args[0] : AppDomain.CurrentDomain.SetupInformation.ConfigurationFile));
        }
    }
}

// Stand-in for 1C:Enterprise's COM connectors (ProgIds V77.ComConnector, V81.ComConnector, V82.ComConnector).
// Connect opens an infobase described by the JSON data file named in the connection string (File="...").
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

namespace OneC
{
    public abstract class ComConnector
    {
        public int PoolCapacity { get; set; }
        public int PoolTimeout { get; set; }
        public int MaxConnections { get; set; }

        public ИнформационнаяБаза Connect(string connectionString)
        {
            return new ИнформационнаяБаза(Regex.Match(connectionString, "File\\s*=\\s*\"([^\"]*)\"", RegexOptions.IgnoreCase).Groups[1].Value);
        }
    }

    [ComVisible(true), ProgId("V77.ComConnector")] public class V77ComConnector : ComConnector { }
    [ComVisible(true), ProgId("V81.ComConnector")] public class V81ComConnector : ComConnector { }
    [ComVisible(true), ProgId("V82.ComConnector")] public class V82ComConnector : ComConnector { }
}

using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;

namespace ZalveVio
{
    internal static class ComType
    {
        /// <summary>
        /// The COM type registered under progId; where the runtime has no COM (Mono throws
        /// NotImplementedException), the type carrying that ProgId among the assemblies beside the program.
        /// </summary>
        public static Type GetTypeFromProgID(string progId)
        {
            try { return Type.GetTypeFromProgID(progId); }
            catch (NotImplementedException) { }
            foreach (var file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.dll"))
            {
                Type[] types;
                try { types = Assembly.LoadFrom(file).GetTypes(); }
                catch (ReflectionTypeLoadException e) { types = e.Types; }
                catch (BadImageFormatException) { continue; }
                var type = types.FirstOrDefault(t => t != null && t.GetCustomAttributes(typeof(ProgIdAttribute), false).Cast<ProgIdAttribute>().Any(a => a.Value == progId));
                if (type != null) return type;
            }
            return null;
        }
    }
}

/*
 * Reads and writes an XML settings file at the path given to the constructor. Every call loads the
 * file from disk, and every change saves it straight back, so the only state kept between calls is
 * the path. ConfigurationCheck builds the skeleton: the configuration root, the appSettings,
 * appCache and customSettings sections, the lists inside them, and one add element for each known
 * key. The other methods walk that skeleton without null checks, so ConfigurationCheck should run
 * before them. Key-value settings are add elements under appSettings, matched on their key
 * attribute. Id-name pairs and execute times are lists of child elements, and each save method
 * replaces its list whole.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Service
{
    public class ServiceConfig
    {
        /// <summary>
        /// Path of the XML file, used for every load and every save; set once in the constructor.
        /// </summary>
        private string configurationName { get; set; }

        public ServiceConfig(string path)
        {
            this.configurationName = path;
        }

        /// <summary>
        /// Returns the value attribute of each time element under ExecuteTimes, in document order.
        /// The Select is lazy, but it runs over a document already in memory, so file changes made
        /// after the call don't show up in the result.
        /// </summary>
        public IEnumerable<string> GetExecuteTimes()
        {
            var doc = XDocument.Load(configurationName);
            // Throws if any of these elements is absent; ConfigurationCheck creates them. Each time
            // element needs a "value" attribute.
            return doc.Element("configuration").Element("customSettings").Element("ExecuteTimes").Descendants("time")
                .Select(r => r.Attribute("value").Value);
        }

        public void SaveExecuteTimes(IEnumerable<string> times)
        {
            var doc = XDocument.Load(configurationName);
            // Removing the direct children and then adding the new ones replaces the stored times
            // whole, so an empty sequence leaves ExecuteTimes empty.
            doc.Element("configuration").Element("customSettings").Element("ExecuteTimes").Elements().Remove();
            // Builds one time element per string, e.g. "08:00" and "20:30" become two time
            // elements with those value attributes.
            doc.Element("configuration").Element("customSettings").Element("ExecuteTimes").Add(
                from r in times select new XElement("time", new XAttribute("value", r)));
            doc.Save(configurationName);
        }

        public Dictionary<string, string> GetSuppliers()
        {
            var result = new Dictionary<string, string>();
            var doc = XDocument.Load(configurationName);
            // Descendants finds supplier elements at any depth under suppliers, while
            // SaveSuppliers writes them only as direct children. Each element needs id and name
            // attributes, or reading them throws. A repeated id makes Dictionary.Add throw, so ids
            // must be unique.
            foreach (var supplier in doc.Element("configuration").Element("customSettings").Element("suppliers").Descendants("supplier"))
            {
                result.Add(supplier.Attribute("id").Value, supplier.Attribute("name").Value);
            }
            return result;
        }

        public void SaveSuppliers(Dictionary<string, string> data)
        {
            var doc = XDocument.Load(configurationName);
            // Replaces the whole list. The written order follows the dictionary's enumeration
            // order, and an empty dictionary leaves suppliers empty.
            doc.Element("configuration").Element("customSettings").Element("suppliers").Elements().Remove();
            doc.Element("configuration").Element("customSettings").Element("suppliers").Add(from r in data
                                                                                            select new XElement("supplier",
                                                                                                 new XAttribute("id", r.Key),
                                                                                                 new XAttribute("name", r.Value)));
            doc.Save(configurationName);
        }

        /// <summary>
        /// Same shape and rules as GetSuppliers, but reads the suppliers list under appCache, so
        /// the cached list and the customSettings list are stored apart.
        /// </summary>
        public Dictionary<string, string> GetSuppliersCache()
        {
            var result = new Dictionary<string, string>();
            var doc = XDocument.Load(configurationName);
            foreach (var supplier in doc.Element("configuration").Element("appCache").Element("suppliers").Descendants("supplier"))
            {
                result.Add(supplier.Attribute("id").Value, supplier.Attribute("name").Value);
            }
            return result;
        }

        public void SaveSuppliersCache(Dictionary<string, string> data)
        {
            var doc = XDocument.Load(configurationName);
            // Replaces only the appCache supplier list; the customSettings list is left untouched.
            doc.Element("configuration").Element("appCache").Element("suppliers").Elements().Remove();
            doc.Element("configuration").Element("appCache").Element("suppliers").Add(from r in data
                                                                                      select new XElement("supplier",
                                                                                                 new XAttribute("id", r.Key),
                                                                                                 new XAttribute("name", r.Value)));
            doc.Save(configurationName);
        }

        public Dictionary<string, string> GetCompaniesCache()
        {
            var result = new Dictionary<string, string>();
            var doc = XDocument.Load(configurationName);
            // Reads company elements under appCache/companies with the same rules: id and name are
            // required, and a repeated id throws.
            foreach (var company in doc.Element("configuration").Element("appCache").Element("companies").Descendants("company"))
            {
                result.Add(company.Attribute("id").Value, company.Attribute("name").Value);
            }
            return result;
        }

        public void SaveCompaniesCache(Dictionary<string, string> data)
        {
            var doc = XDocument.Load(configurationName);
            // Clears the direct children of companies before writing, so the stored cache ends up
            // matching the dictionary exactly.
            doc.Element("configuration").Element("appCache").Element("companies").Elements().Remove();
            doc.Element("configuration").Element("appCache").Element("companies").Add(from r in data
                                                                                      select new XElement("company",
                                                                                                 new XAttribute("id", r.Key),
                                                                                                 new XAttribute("name", r.Value)));
            doc.Save(configurationName);
        }

        public void ConfigurationCheck()
        {
            var doc = XDocument.Load(configurationName);
            // Each check creates a missing level before a later line dereferences it, so the order
            // of these lines matters: the root comes before its sections, and each section before
            // the lists inside it.
            if (doc.Element("configuration") == null) { doc.Add(new XElement("configuration")); }
            if (doc.Element("configuration").Element("appSettings") == null) { doc.Element("configuration").Add(new XElement("appSettings")); }
            if (doc.Element("configuration").Element("appCache") == null) { doc.Element("configuration").Add(new XElement("appCache")); }
            if (doc.Element("configuration").Element("customSettings") == null) { doc.Element("configuration").Add(new XElement("customSettings")); }
            if (doc.Element("configuration").Element("appCache").Element("suppliers") == null) { doc.Element("configuration").Element("appCache").Add(new XElement("suppliers")); }
            if (doc.Element("configuration").Element("appCache").Element("companies") == null) { doc.Element("configuration").Element("appCache").Add(new XElement("companies")); }
            if (doc.Element("configuration").Element("customSettings").Element("suppliers") == null) { doc.Element("configuration").Element("customSettings").Add(new XElement("suppliers")); }
            if (doc.Element("configuration").Element("customSettings").Element("ExecuteTimes") == null) { doc.Element("configuration").Element("customSettings").Add(new XElement("ExecuteTimes")); }

            // Every existing add element must have a key attribute, or these lambdas throw. Keys
            // already present keep their values. A missing key is added with no value, so it reads
            // as an empty string until it is set.
            var appSettings = doc.Element("configuration").Element("appSettings");
            if (!appSettings.Elements().Any(r => r.Attribute("key").Value == "1cVersion")) { appSettings.Add(new XElement("add", new XAttribute("key", "1cVersion"))); }
            if (!appSettings.Elements().Any(r => r.Attribute("key").Value == "1cUseJournal")) { appSettings.Add(new XElement("add", new XAttribute("key", "1cUseJournal"))); }
            if (!appSettings.Elements().Any(r => r.Attribute("key").Value == "1cConnectionType")) { appSettings.Add(new XElement("add", new XAttribute("key", "1cConnectionType"))); }
            if (!appSettings.Elements().Any(r => r.Attribute("key").Value == "1cPath")) { appSettings.Add(new XElement("add", new XAttribute("key", "1cPath"))); }
            if (!appSettings.Elements().Any(r => r.Attribute("key").Value == "1cServer")) { appSettings.Add(new XElement("add", new XAttribute("key", "1cServer"))); }
            if (!appSettings.Elements().Any(r => r.Attribute("key").Value == "1cRef")) { appSettings.Add(new XElement("add", new XAttribute("key", "1cRef"))); }
            if (!appSettings.Elements().Any(r => r.Attribute("key").Value == "1cUser")) { appSettings.Add(new XElement("add", new XAttribute("key", "1cUser"))); }
            if (!appSettings.Elements().Any(r => r.Attribute("key").Value == "1cPassword")) { appSettings.Add(new XElement("add", new XAttribute("key", "1cPassword"))); }
            if (!appSettings.Elements().Any(r => r.Attribute("key").Value == "1cConnectionString")) { appSettings.Add(new XElement("add", new XAttribute("key", "1cConnectionString"))); }
            if (!appSettings.Elements().Any(r => r.Attribute("key").Value == "ApiUri")) { appSettings.Add(new XElement("add", new XAttribute("key", "ApiUri"))); }
            if (!appSettings.Elements().Any(r => r.Attribute("key").Value == "RootUri")) { appSettings.Add(new XElement("add", new XAttribute("key", "RootUri"))); }
            if (!appSettings.Elements().Any(r => r.Attribute("key").Value == "QuararexEmail")) { appSettings.Add(new XElement("add", new XAttribute("key", "QuararexEmail"))); }
            if (!appSettings.Elements().Any(r => r.Attribute("key").Value == "QuararexPassword")) { appSettings.Add(new XElement("add", new XAttribute("key", "QuararexPassword"))); }
            if (!appSettings.Elements().Any(r => r.Attribute("key").Value == "QuararexCompanyKey")) { appSettings.Add(new XElement("add", new XAttribute("key", "QuararexCompanyKey"))); }
            if (!appSettings.Elements().Any(r => r.Attribute("key").Value == "SyncDate")) { appSettings.Add(new XElement("add", new XAttribute("key", "SyncDate"))); }
            if (!appSettings.Elements().Any(r => r.Attribute("key").Value == "SyncDay")) { appSettings.Add(new XElement("add", new XAttribute("key", "SyncDay"))); }
            if (!appSettings.Elements().Any(r => r.Attribute("key").Value == "DeleteCommerceML")) { appSettings.Add(new XElement("add", new XAttribute("key", "DeleteCommerceML"))); }
            if (!appSettings.Elements().Any(r => r.Attribute("key").Value == "Suppliers")) { appSettings.Add(new XElement("add", new XAttribute("key", "Suppliers"))); }


            // Saves even when nothing was added, so the file is rewritten on every check.
            doc.Save(configurationName);
        }

        /// <summary>
        /// Finds the key among the appSettings children. With no match, SingleOrDefault gives null
        /// and the Value access throws. Two elements with the same key make SingleOrDefault throw.
        /// A key added by ConfigurationCheck and never set returns an empty string.
        /// </summary>
        public string GetValue(string attributeName)
        {
            var doc = XDocument.Load(configurationName);
            var elements = doc.Element("configuration").Element("appSettings").Elements();
            return elements.SingleOrDefault(r => r.Attribute("key").Value == attributeName).Value;
        }

        public bool GetBooleanValue(string attributeName)
        {
            // Defaults to false, because any failure below is swallowed: a missing key, a
            // duplicate key, or a value Boolean.Parse rejects. Boolean.Parse accepts True or False
            // in any letter case, with surrounding whitespace.
            var result = false;
            var doc = XDocument.Load(configurationName);
            var elements = doc.Element("configuration").Element("appSettings").Elements();
            try
            {
                result = Boolean.Parse(elements.SingleOrDefault(r => r.Attribute("key").Value == attributeName).Value);
            }
            catch (Exception)
            {

            }
            return result;
        }

        public int GetNumericValue(string attributeName)
        {
            var doc = XDocument.Load(configurationName);
            var elements = doc.Element("configuration").Element("appSettings").Elements();
            // Unlike the boolean and date readers, nothing is caught here. An empty or non-numeric
            // value throws FormatException, and a value outside the Int32 range throws
            // OverflowException.
            return Int32.Parse(elements.SingleOrDefault(r => r.Attribute("key").Value == attributeName).Value);
        }

        public DateTime GetDateTimeValue(string attributeName)
        {
            // The fallback when the key is missing, empty or not a parsable date is the current
            // time, taken before the file is read.
            var result = DateTime.Now;
            var doc = XDocument.Load(configurationName);
            var elements = doc.Element("configuration").Element("appSettings").Elements();
            try
            {
                result = DateTime.Parse(elements.SingleOrDefault(r => r.Attribute("key").Value == attributeName).Value);
            }
            catch (Exception)
            {

            }
            return result;
        }

        /// <summary>
        /// Only updates an existing key and never creates one, so a key that ConfigurationCheck
        /// doesn't add makes this assignment throw. Setting Value replaces the element's whole
        /// content with the given text.
        /// </summary>
        public void SetValue(string attributeName, string value)
        {
            var doc = XDocument.Load(configurationName);
            var elements = doc.Element("configuration").Element("appSettings").Elements();
            elements.SingleOrDefault(r => r.Attribute("key").Value == attributeName).Value = value;
            doc.Save(configurationName);
        }

        public void SetBooleanValue(string attributeName, bool value)
        {
            var doc = XDocument.Load(configurationName);
            var elements = doc.Element("configuration").Element("appSettings").Elements();
            // Writes Boolean.TrueString or Boolean.FalseString, "True" or "False", which
            // GetBooleanValue parses back.
            if (value)
            {
                elements.SingleOrDefault(r => r.Attribute("key").Value == attributeName).Value = Boolean.TrueString;
            }
            else
            {
                elements.SingleOrDefault(r => r.Attribute("key").Value == attributeName).Value = Boolean.FalseString;
            }
            doc.Save(configurationName);
        }

        public void SetNumericValue(string attributeName, int value)
        {
            var doc = XDocument.Load(configurationName);
            var elements = doc.Element("configuration").Element("appSettings").Elements();
            // int.ToString and Int32.Parse in GetNumericValue both use the current culture, so a
            // value written here reads back as the same number.
            elements.SingleOrDefault(r => r.Attribute("key").Value == attributeName).Value = value.ToString();
            doc.Save(configurationName);
        }

        public void SetDateTimeValue(string attributeName, DateTime value)
        {
            var doc = XDocument.Load(configurationName);
            var elements = doc.Element("configuration").Element("appSettings").Elements();
            // Written in the round-trip ("o") format, which DateTime.Parse reads back under any
            // culture to the tick.
            elements.SingleOrDefault(r => r.Attribute("key").Value == attributeName).Value = value.ToString("o");
            doc.Save(configurationName);
        }
    }
}

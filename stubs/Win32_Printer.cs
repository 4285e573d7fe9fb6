// Stand-in for the part of System.Management that the program calls: the WMI query
// "Select * from Win32_Printer" (sydaVia.起動処理.cs), which Mono does not implement. It answers from the
// printers that System.Drawing.Printing reports (CUPS under Mono); the default printer gets
// Attributes bit 4, as in Win32_Printer. Compiled into the program in place of System.Management.dll.
using System;
using System.Collections;
using System.Drawing.Printing;

namespace System.Management
{
    public class ManagementObjectSearcher : IDisposable
    {
        private string s_query;

        public ManagementObjectSearcher(string queryString)
        {
            s_query = queryString;
        }

        public ManagementObjectCollection Get()
        {
            ManagementObjectCollection coll = new ManagementObjectCollection();
            if (s_query.Trim().EndsWith("Win32_Printer", StringComparison.OrdinalIgnoreCase))
            {
                string st_default = new PrinterSettings().PrinterName;
                foreach (string name in PrinterSettings.InstalledPrinters)
                {
                    ManagementObject printer = new ManagementObject();
                    printer.s_properties["Name"] = name;
                    printer.s_properties["Attributes"] = name == st_default ? 4u : 0u;
                    coll.s_al.Add(printer);
                }
            }
            return coll;
        }

        public void Dispose()
        {
        }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        internal ArrayList s_al = new ArrayList();

        public IEnumerator GetEnumerator()
        {
            return s_al.GetEnumerator();
        }
    }

    public class ManagementObject
    {
        internal Hashtable s_properties = new Hashtable();

        public object this[string propertyName]
        {
            get { return s_properties[propertyName]; }
        }
    }
}

using System.Collections.Generic;
using System.IO;
using System.Security;
using System.Xml;

namespace wINDI
{
    // A driver's side of the INDI protocol: requests are XML elements read one after another from
    // the reader, replies go to the writer. The constructor serves until the reader ends.
    public class Channel
    {
        public Channel(List<string> devices, TextWriter writer, TextReader reader)
        {
            XmlReaderSettings settings = new XmlReaderSettings { ConformanceLevel = ConformanceLevel.Fragment };
            using (XmlReader xml = XmlReader.Create(reader, settings))
            {
                while (xml.Read())
                {
                    if (xml.NodeType != XmlNodeType.Element || xml.Name != "getProperties") continue;
                    string wanted = xml.GetAttribute("device");
                    foreach (string device in devices)
                    {
                        if (wanted != null && wanted != device) continue;
                        writer.Write("<defTextVector device=\"{0}\" name=\"DRIVER_INFO\" label=\"Driver Info\" group=\"General Info\" state=\"Idle\" perm=\"ro\">"
                            + "<defText name=\"DRIVER_NAME\" label=\"Name\">{0}</defText></defTextVector>\n", SecurityElement.Escape(device));
                    }
                    writer.Flush();
                }
            }
        }
    }
}

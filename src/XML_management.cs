/*
 * Saves and loads a scan profile of eight numeric settings as an XML file whose root element is
 * PrawnstarProfile. load reads each setting by element name into a fixed slot, and create writes
 * them out along with the profile's path as an extra name element that load ignores. Both report
 * outcomes in message boxes instead of throwing, and on success show the file name, without its
 * folder, in the given TextBox.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.Windows.Forms;
using System.Xml.XPath;

namespace ByteScan
{
    public class XML_management
    {
        //Loads XML
        public static long[] load(string name, TextBox profile)
        {
            // Slot order is streamDivision, blockMax, blockMin, tolerance, paddingTolerance,
            // partition, headerOffset1, headerOffset2; the array is returned even on failure, with
            // zero in each slot not yet parsed.
            long []settings = new long[8];

            try
            {
                XmlDocument doc = new XmlDocument();
                // With no resolver, references in the document to external resources are not
                // fetched while loading.
                doc.XmlResolver = null;
                doc.Load(name);
            
                try
                {
                
                    // A missing element makes SelectSingleNode return null, so reading InnerText
                    // throws and lands in the inner catch just like a non-numeric value; slots
                    // filled before it keep their values.
                    settings[0] = long.Parse(doc.SelectSingleNode("PrawnstarProfile/streamDivision").InnerText);
                    settings[1] = long.Parse(doc.SelectSingleNode("PrawnstarProfile/blockMax").InnerText);
                    settings[2] = long.Parse(doc.SelectSingleNode("PrawnstarProfile/blockMin").InnerText);
                    settings[3] = long.Parse(doc.SelectSingleNode("PrawnstarProfile/tolerance").InnerText);
                    settings[4] = long.Parse(doc.SelectSingleNode("PrawnstarProfile/paddingTolerance").InnerText);
                    settings[5] = long.Parse(doc.SelectSingleNode("PrawnstarProfile/partition").InnerText);
                    settings[6] = long.Parse(doc.SelectSingleNode("PrawnstarProfile/headerOffset1").InnerText);
                    settings[7] = long.Parse(doc.SelectSingleNode("PrawnstarProfile/headerOffset2").InnerText);                

                    //Trim Name to get profile name from address.
                    name = name.Remove(0, name.LastIndexOf(@"\") + 1);
                    // The TextBox is only updated once all eight values have parsed.
                    profile.Text = name;

                }


                catch(Exception)
                {
                    MessageBox.Show("XML file is not in the correct format.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    
                }

                

            }
            
            catch(Exception)
            {
                // Besides a file that is not XML, a missing, locked or unreadable file is reported
                // here too.
                MessageBox.Show("XML format could not be loaded.", "OK", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            return settings;
        }

        public static void create(long streamDivision, long blockMax, long blockMin, long tolerance, long paddingTolerance, long partition, long headerOffset1, long headerOffset2, string name, TextBox profile)
        {

            try
            {
                XmlTextWriter xmlTextWriter = new XmlTextWriter(name, Encoding.UTF8);

                xmlTextWriter.Formatting = Formatting.Indented;
                xmlTextWriter.WriteStartDocument();


                xmlTextWriter.WriteStartElement("PrawnstarProfile");

                xmlTextWriter.WriteStartElement("name");
                xmlTextWriter.WriteString(name);
                xmlTextWriter.WriteEndElement();

                xmlTextWriter.WriteStartElement("streamDivision");
                xmlTextWriter.WriteString(streamDivision.ToString());
                xmlTextWriter.WriteEndElement();


                // blockMin is written before blockMax, the reverse of the load slots, which does
                // not matter since load looks elements up by name.
                xmlTextWriter.WriteStartElement("blockMin");
                xmlTextWriter.WriteString(blockMin.ToString());
                xmlTextWriter.WriteEndElement();

                xmlTextWriter.WriteStartElement("blockMax");
                xmlTextWriter.WriteString(blockMax.ToString());
                xmlTextWriter.WriteEndElement();

                xmlTextWriter.WriteStartElement("tolerance");
                xmlTextWriter.WriteString(tolerance.ToString());
                xmlTextWriter.WriteEndElement();

                xmlTextWriter.WriteStartElement("paddingTolerance");
                xmlTextWriter.WriteString(paddingTolerance.ToString());
                xmlTextWriter.WriteEndElement();

                xmlTextWriter.WriteStartElement("partition");
                xmlTextWriter.WriteString(partition.ToString());
                xmlTextWriter.WriteEndElement();

                xmlTextWriter.WriteStartElement("headerOffset1");
                xmlTextWriter.WriteString(headerOffset1.ToString());
                xmlTextWriter.WriteEndElement();

                xmlTextWriter.WriteStartElement("headerOffset2");
                xmlTextWriter.WriteString(headerOffset2.ToString());
                xmlTextWriter.WriteEndElement();


                xmlTextWriter.WriteEndElement();


                xmlTextWriter.WriteEndDocument();
                xmlTextWriter.Flush();

                xmlTextWriter.Close();


                // With dir\fast.xml this leaves fast.xml; a name without a backslash gives
                // LastIndexOf -1, so nothing is removed.
                name = name.Remove(0, name.LastIndexOf(@"\") + 1);
                profile.Text = name;

                MessageBox.Show("XML file saved.", "OK", MessageBoxButtons.OK, MessageBoxIcon.Information);

            }
            catch (Exception)
            {
                // Any failure while writing, such as a bad path or missing rights, ends here, and
                // the TextBox keeps its old text.
                MessageBox.Show("XML file not written. Please check Read / Write privileges.");
            }
        }

    }
}

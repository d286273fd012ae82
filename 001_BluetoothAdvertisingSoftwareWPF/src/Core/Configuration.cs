/*
 * Saves and restores the advertising setup as XML: the files and vCards to send, plus four on/off
 * flags. It writes either to a .blue file the user picks or to a fixed BluetoothAdvSoft.dconf in
 * the data directory. Saving the default takes two passes: SaveToXML writes the BMS document with
 * its Files and VCards groups, then SaveDefaultConfiguration reloads that file and appends the
 * flag elements, so SaveToXML must run first. Loading mirrors this: LoadFromXML rebuilds
 * FileControl and VCardControl lists, and LoadDefaultConfiguration reads the flags afterwards,
 * falling back to true. Failures caught in the try blocks are logged through WriteToWebService,
 * and on save are also shown in a message box, rather than rethrown.
 */
using System;
using System.Collections.Generic;
using System.Text;
using BluetoothAdvertisingSoftwareCommonLibrary;
using System.Xml;
using System.IO;
using System.Windows;

namespace BluetoothAdvertisingSoftwareWPF.Core
{
    /// <summary>
    /// Has only static methods and keeps no state between calls, so each method works directly from
    /// the files on disk.
    /// </summary>
    public class Configuration
    {
        // XML configuration
        /// <summary>
        /// Save configuration in XML format to default file.
        /// </summary>
        /// <param name="elements">List of elements that need to be saved.</param>
        /// <param name="discoverAutomatically">True if discovering devices automatically.</param>
        /// <param name="enableSounds">True if sounds are enabled while sending BMS.</param>
        /// <param name="sendFiles">True if sending files.</param>
        /// <param name="sendVCards">True if sending VCards.</param>
        public static void SaveDefaultConfiguration(ISendElement[] elements, Boolean discoverAutomatically, Boolean enableSounds, Boolean sendFiles, Boolean sendVCards)
        {
            // save all send elements
            SaveToXML(elements, true);

            // This is the same path SaveToXML just wrote because defaultConf was true; the code
            // below expects that file to hold a BMS root.
            String defaultFileConf = Path.Combine(BluetoothAdvertisingSoftwareCommonLibrary.ServiceTools.DataDirectoryPath(), "BluetoothAdvSoft.dconf");
            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver, DTDs or external entities referenced by the file are not fetched
            // during Load.
            xmlDoc.XmlResolver = null;
            try
            {
                // load already saved file
                xmlDoc.Load(defaultFileConf);
            }
            catch (Exception ex)
            {
                // A failed load is logged, not rethrown, and execution continues with whatever the
                // document holds.
                BluetoothAdvertisingSoftwareCommonLibrary.ServiceTools.WriteToWebService("SaveDefaultConfiguration load failed", ex, ErrorLevel.Exception);
            }

            // add node to xml
            XmlNode root = xmlDoc.GetElementsByTagName("BMS")[0];

            // Each flag becomes an empty element with one Enable attribute. Boolean.ToString
            // yields "True" or "False", the form Boolean.Parse accepts in
            // LoadDefaultConfiguration; for example, enableSounds false gives <EnableSounds
            // Enable="False" />.
            XmlNode automDiscoverXmlNode = xmlDoc.CreateNode(XmlNodeType.Element, "DiscoverAutomatically", "");
            XmlAttribute automDiscoverXmlAttr = xmlDoc.CreateAttribute("Enable");
            automDiscoverXmlAttr.Value = discoverAutomatically.ToString();
            automDiscoverXmlNode.Attributes.Append(automDiscoverXmlAttr);
            // The flag elements go after the VCards group inside BMS; LoadDefaultConfiguration
            // finds them by name with SelectSingleNode, so their order does not matter.
            root.AppendChild(automDiscoverXmlNode);

            XmlNode enableSoundsXmlNode = xmlDoc.CreateNode(XmlNodeType.Element, "EnableSounds", "");
            XmlAttribute enableSoundsXmlAttr = xmlDoc.CreateAttribute("Enable");
            enableSoundsXmlAttr.Value = enableSounds.ToString();
            enableSoundsXmlNode.Attributes.Append(enableSoundsXmlAttr);
            root.AppendChild(enableSoundsXmlNode);

            XmlNode sendFilesXmlNode = xmlDoc.CreateNode(XmlNodeType.Element, "SendFiles", "");
            XmlAttribute sendFilesXmlAttr = xmlDoc.CreateAttribute("Enable");
            sendFilesXmlAttr.Value = sendFiles.ToString();
            sendFilesXmlNode.Attributes.Append(sendFilesXmlAttr);
            root.AppendChild(sendFilesXmlNode);

            XmlNode sendVCardsXmlNode = xmlDoc.CreateNode(XmlNodeType.Element, "SendVCards", "");
            XmlAttribute sendVCardsXmlAttr = xmlDoc.CreateAttribute("Enable");
            sendVCardsXmlAttr.Value = sendVCards.ToString();
            sendVCardsXmlNode.Attributes.Append(sendVCardsXmlAttr);
            root.AppendChild(sendVCardsXmlNode);

            // write node to file
            xmlDoc.AppendChild(root);
            try
            {
                // Overwrites the file SaveToXML produced, now with the four flag elements added.
                xmlDoc.Save(defaultFileConf);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error save file");
                BluetoothAdvertisingSoftwareCommonLibrary.ServiceTools.WriteToWebService("SaveDefaultConfiguration save failed", ex, ErrorLevel.Exception);
            }
        }
        
        /// <summary>
        /// Save configuration in XML format.
        /// </summary>
        public static void SaveToXML(ISendElement[] elements, Boolean defaultConf)
        {
            // Remains empty only on the cancel path, which returns before anything is written.
            String SelectedFile = String.Empty;
            if (!defaultConf)
            {
                Microsoft.Win32.SaveFileDialog dialog = new Microsoft.Win32.SaveFileDialog();
                DateTime dt = DateTime.Now;
                dialog.InitialDirectory = ServiceTools.DocumentsFolderBluetoothAdvertisingSoftware();
                // Suggests a name of month.day.year, unpadded, followed by the time as hh-mm-ss on
                // the 12-hour clock; DefaultExt supplies .blue when the user types no extension.
                dialog.FileName = "Bluetooth " + dt.Month.ToString() + "." + dt.Day.ToString() + "." + dt.Year.ToString() + " " + dt.ToString("hh-mm-ss");
                dialog.DefaultExt = "blue";
                dialog.Filter = "Bluetooth Advertising software files (*.blue)|*.blue";

                Nullable<bool> result = dialog.ShowDialog();
                // ShowDialog returns a nullable bool; only an explicit true counts as
                // confirmation, and a cancel returns before any file is created or touched.
                if (result.HasValue && result.Value == true)
                    SelectedFile = dialog.FileName;
                else
                    return;
            }
            else
            {
                // Default mode skips the dialog and overwrites the fixed data-directory file that
                // SaveDefaultConfiguration and LoadDefaultConfiguration also use.
                SelectedFile = Path.Combine(ServiceTools.DataDirectoryPath(), "BluetoothAdvSoft.dconf");
            }

            XmlTextWriter writer = null;
            try
            {
                // XmlTextWriter creates or truncates the file at this point and writes it as
                // UTF-16.
                writer = new XmlTextWriter(SelectedFile, Encoding.Unicode);

                writer.WriteStartDocument();
                // Writes BMS > Files > File and then BMS > VCards > VCard. Both groups are written
                // even when empty, so an empty array gives <BMS><Files /><VCards /></BMS>.
                writer.WriteStartElement("BMS");

                writer.WriteStartElement("Files");
                // The array is scanned once per group, so files and vCards each keep their
                // relative order. Elements of any other ISendElement type are skipped.
                foreach (var element in elements)
                    if (element is FileElement)
                    {
                        var el = (FileElement) element;
                        writer.WriteStartElement("File");
                        writer.WriteAttributeString("Path", el.Filename);
                        // Every file is saved as sent all the time. The null time values are
                        // written as empty attributes; DateTime.TryParse in LoadFromXML fails on
                        // them, so both times load back as null.
                        writer.WriteAttributeString("sendAllTime", true.ToString());
                        writer.WriteAttributeString("startTime", null);
                        writer.WriteAttributeString("endTime", null);
                        writer.WriteEndElement();
                    }
                writer.WriteEndElement();

                writer.WriteStartElement("VCards");
                foreach (var element in elements)
                    if (element is VCardElement)
                    {
                        var el = (VCardElement)element;
                        writer.WriteStartElement("VCard");
                        // A null VCard field is written as an empty attribute and reads back as an
                        // empty string, not null.
                        writer.WriteAttributeString("Name", el.VCard.Name);
                        writer.WriteAttributeString("Phone", el.VCard.Phone);
                        writer.WriteAttributeString("Email", el.VCard.Email);
                        writer.WriteAttributeString("Website", el.VCard.Website);
                        writer.WriteEndElement();
                    }
                writer.WriteEndElement();

                // Closes BMS; WriteEndDocument then closes any element still open.
                writer.WriteEndElement();
                writer.WriteEndDocument();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error save file");
                BluetoothAdvertisingSoftwareCommonLibrary.ServiceTools.WriteToWebService("SaveToXML save failed", ex, ErrorLevel.Exception);
            }
            finally
            {
                // Close flushes buffered output and releases the file. The null check covers a
                // constructor that threw before writer was assigned.
                if (writer != null)
                    writer.Close();
            }
        }

        /// <summary>
        /// Load default configuration in XML format.
        /// </summary>
        public static void LoadDefaultConfiguration(out List<FileControl> fcc, out List<VCardControl> vcc, out Boolean discoverAutomatically, out Boolean enableSounds, out Boolean sendFiles, out Boolean sendVCards)
        {
            // Fills the two lists from the default file, or leaves them empty if it is missing or
            // unreadable. Its own errors are logged inside it and do not stop the flag reading
            // below.
            LoadFromXML(out fcc, out vcc, true, String.Empty);

            // setting default values in case if no configuration saved
            sendVCards = true;
            sendFiles = true;
            enableSounds = true;
            discoverAutomatically = true;

            // loading values from default configuration
            try
            {
                String defaultFileConf = Path.Combine(BluetoothAdvertisingSoftwareCommonLibrary.ServiceTools.DataDirectoryPath(), "BluetoothAdvSoft.dconf");
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                // A missing file makes Load throw; the catch logs it and all four flags stay at
                // their defaults of true.
                doc.Load(defaultFileConf);
                XmlElement root = doc.DocumentElement;

                // Setting the defaults before the try satisfies the out-parameter rule on every
                // path. All four reads share one try, so the first missing element or attribute (a
                // null dereference) or unparsable value ends the block. Flags parsed before it
                // keep their file values and the rest stay true. Example: a .dconf written by
                // SaveToXML alone has no flag elements, so this first line fails and every flag is
                // true.
                discoverAutomatically = Boolean.Parse(root.SelectSingleNode("DiscoverAutomatically").Attributes["Enable"].Value);
                enableSounds = Boolean.Parse(root.SelectSingleNode("EnableSounds").Attributes["Enable"].Value);
                sendFiles = Boolean.Parse(root.SelectSingleNode("SendFiles").Attributes["Enable"].Value);
                sendVCards = Boolean.Parse(root.SelectSingleNode("SendVCards").Attributes["Enable"].Value);
            }
            catch (Exception ex)
            {
                BluetoothAdvertisingSoftwareCommonLibrary.ServiceTools.WriteToWebService("LoadDefaultConfiguration failed", ex, ErrorLevel.Exception);
            }
        }

        /// <summary>
        /// Load configuration in XML format.
        /// </summary>
        /// <param name="fcc">List of FileControls that will be filled with FileControls from file.</param>
        /// <param name="vcc">List of VCardControls that will be filled with VCardControls from file.</param>
        /// <param name="defaultConf">True if loading from default configuration.</param>
        /// <param name="fileConfiguration">Configuration file to load.</param>
        public static void LoadFromXML(out List<FileControl> fcc, out List<VCardControl> vcc, Boolean defaultConf, String fileConfiguration)
        {
            // Assigned before anything else, as out parameters require before the early return.
            // The caller therefore gets empty, non-null lists when the dialog is cancelled, the
            // file is absent, or parsing fails before the first element.
            fcc = new List<FileControl>();
            vcc = new List<VCardControl>();

            try
            {
                // getting configuration file name
                String SelectedFile = String.Empty;
                // A non-empty fileConfiguration takes precedence over both the dialog and the
                // default path, whatever defaultConf says.
                if (String.IsNullOrEmpty(fileConfiguration))
                {
                    if (!defaultConf)
                    {
                        Microsoft.Win32.OpenFileDialog dialog = new Microsoft.Win32.OpenFileDialog();
                        dialog.Filter = "Bluetooth Advertising software files (*.blue)|*.blue";

                        Nullable<bool> result = dialog.ShowDialog();
                        // A cancelled dialog returns with both lists empty.
                        if (result.HasValue && result.Value == true)
                            SelectedFile = dialog.FileName;
                        else
                            return;
                    }
                    else
                    {
                        SelectedFile = Path.Combine(ServiceTools.DataDirectoryPath(), "BluetoothAdvSoft.dconf");
                    }
                }
                else
                {
                    SelectedFile = fileConfiguration;
                }

                // A missing file is not treated as an error: the method returns with empty lists
                // and logs nothing.
                if (File.Exists(SelectedFile))
                {
                    // loading from configuration file
                    XmlTextReader reader = new XmlTextReader(SelectedFile);
                    // Whitespace-only nodes are dropped, so Read stops only at markup and text.
                    reader.WhitespaceHandling = WhitespaceHandling.None;
                    // Setting no resolver stops DTD and external entity references from being
                    // resolved while reading.
                    reader.XmlResolver = null;

                    try
                    {
                        // The outer Read consumes the first node, which for files from SaveToXML
                        // is the XML declaration. The inner loop then reads every remaining node
                        // to the end, so the outer body runs once and its next Read returns false.
                        while (reader.Read())
                        {
                            while (reader.Read())
                                if (reader.NodeType == XmlNodeType.Element)
                                {
                                    // Elements are matched by name wherever they appear, not only
                                    // inside Files or VCards. Container and flag elements match
                                    // neither check.
                                    if (reader.Name == "File")
                                    {
                                        DateTime? stime = null;
                                        DateTime? etime = null;
                                        DateTime temp;
                                        // GetAttribute returns null for a missing attribute, and
                                        // TryParse on null or an empty string returns false. So
                                        // the empty startTime and endTime written by SaveToXML
                                        // load as null.
                                        if (DateTime.TryParse(reader.GetAttribute("startTime"), out temp))
                                            stime = temp;
                                        if (DateTime.TryParse(reader.GetAttribute("endTime"), out temp))
                                            etime = temp;

                                        // sendAllTime must be present and parse as true or false.
                                        // Otherwise Boolean.Parse throws, the finally closes the
                                        // reader, the outer catch logs the error, and the lists
                                        // keep only items added before this element.
                                        fcc.Add(new FileControl(reader.GetAttribute("Path"), Boolean.Parse(reader.GetAttribute("sendAllTime")),
                                                                stime,
                                                                etime));
                                    }
                                    if (reader.Name == "VCard")
                                    {
                                        VCard vc = new VCard();
                                        // Missing attributes give null fields, while the empty
                                        // ones SaveToXML writes come back as empty strings.
                                        vc.Name = reader.GetAttribute("Name");
                                        vc.Phone = reader.GetAttribute("Phone");
                                        vc.Email = reader.GetAttribute("Email");
                                        vc.Website = reader.GetAttribute("Website");
                                        VCardControl vcconf = new VCardControl(vc);
                                        vcc.Add(vcconf);
                                    }
                                }
                        }
                    }
                    finally
                    {
                        // Runs before the outer catch, so the file handle is released even when
                        // parsing throws.
                        reader.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                BluetoothAdvertisingSoftwareCommonLibrary.ServiceTools.WriteToWebService("LoadFromXML failed", ex, ErrorLevel.Exception);
            }
        }
    }
}

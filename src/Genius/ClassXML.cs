/*
 * Reads and writes two XML files through one shared singleton: a licence file whose root is
 * LICENCE and a server settings file whose root is SERVER. The licence writer copies the first
 * entry of ClassWorkflowManagement's JSON result into child elements and can then encrypt the file
 * in place with the key_crypt setting. The licence reader reverses this, decrypting first when
 * asked, and fills a new ClassLicence. The settings pair moves values between the file and the
 * ClassServerSettings singleton, so loading overwrites that shared state and saving writes
 * whatever it currently holds. Element names must match exactly between each writer and its
 * reader.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.IO;

namespace Genius
{
    using Server;

    /// <summary>
    /// Sealed with a private constructor, so Instance is the only way to get an object; no state is
    /// kept per instance, so every caller shares the same helper.
    /// </summary>
    public sealed class ClassXML
    {
        /// <summary>
        /// Lock object used only while the first instance is being created.
        /// </summary>
        private static readonly object _padlock = new object();
        private static ClassXML _instance = null;

        /// <summary>
        /// Private, so code outside this class cannot call new ClassXML().
        /// </summary>
        ClassXML(){}

        public static ClassXML Instance
        {
            get
            {
                // Double-checked creation: the unlocked test skips the lock once the instance
                // exists, and the second test inside the lock stops two threads that both saw null
                // from each creating one.
                if (_instance == null)
                {
                    lock (_padlock)
                    {
                        if (_instance == null)
                        {
                            _instance = new ClassXML();
                        }
                    }
                }
                return _instance;
            }
        }
        

        /// <summary>
        /// Create File Licence
        /// </summary>
        /// <param name="FileNameXml"></param>
        /// <returns></returns>
        public bool CreateFileLicence(string FileNameXml, Boolean Encrypt = false)
        {
            // Any exception from writing, from reading the workflow result or from encryption ends
            // in the catch and returns false; a file created before the failure may stay partly
            // written.
            try
            {
                XmlWriter xmlWriter = XmlWriter.Create(FileNameXml);
                xmlWriter.WriteStartElement("LICENCE");
                // GetLicenceObjByFile has no branch for NoRead, so this element is written but
                // never read back.
                xmlWriter.WriteElementString("NoRead", "No Read");
                // Every value comes from MSG[0], the first entry of the workflow result; if MSG is
                // null or empty the index throws and the method returns false. activated_at is
                // written under the tag activat_at, which is the name the reader matches.
                xmlWriter.WriteElementString("activat_at", ClassWorkflowManagement.Instance.classJSONResult.MSG[0].activated_at.ToString());
                xmlWriter.WriteElementString("firma", ClassWorkflowManagement.Instance.classJSONResult.MSG[0].firma);
                xmlWriter.WriteElementString("name",  ClassWorkflowManagement.Instance.classJSONResult.MSG[0].name);
                xmlWriter.WriteElementString("licence", ClassWorkflowManagement.Instance.classJSONResult.MSG[0].licence);
                xmlWriter.WriteElementString("version", ClassWorkflowManagement.Instance.classJSONResult.MSG[0].version);
                // Both expiration values are written with ToString in the current culture; the
                // reader parses them back with Convert.ToInt32 and DateTime.Parse, so a date
                // round-trips when both run under the same culture settings.
                xmlWriter.WriteElementString("expiration_time", ClassWorkflowManagement.Instance.classJSONResult.MSG[0].expiration_time.ToString());
                xmlWriter.WriteElementString("expiration_date",ClassWorkflowManagement.Instance.classJSONResult.MSG[0].expiration_date.ToString());
                xmlWriter.WriteEndElement();
                // Flush and Close come first so the complete document is on disk and the file
                // handle is released before the path is passed to ClassCrypto.
                xmlWriter.Flush();
                xmlWriter.Close();

                // The result is true only on this branch, when Encrypt is set and the written file
                // exists; with Encrypt false the file is still written but the method returns
                // false.
                if (Encrypt)
                {
                    if (File.Exists(FileNameXml))
                    {
                        // The key comes from the key_crypt application setting;
                        // GetLicenceObjByFile decrypts with the same setting, so both must see the
                        // same value for a file to round-trip.
                        ClassCrypto.Instance.Encrypt(FileNameXml,   Properties.Settings.Default["key_crypt"].ToString());
                        return true;
                    }
                    return false;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }


        /// <summary>
        /// Get Instance Licence By File
        /// </summary>
        /// <param name="FileNameXml"></param>
        /// <param name="Decrypt"></param>
        /// <returns></returns>
        public ClassLicence GetLicenceObjByFile(string FileNameXml, Boolean Decrypt = false)
        {
            // Any failure, such as a missing file, a failed decryption, malformed XML or an
            // unparsable date or number, returns null rather than a partly filled licence.
            try
            {
                ClassLicence classLicence = new ClassLicence();

                // Read before the branch, so a missing key_crypt setting fails the call and
                // returns null even when Decrypt is false.
                string key = Properties.Settings.Default["key_crypt"].ToString();
                if (Decrypt == false)
                {
                    // ReadAllText decodes the file, and the text is re-encoded as UTF-8 bytes so
                    // XmlDocument.Load can read it from a stream; both branches use the same steps
                    // and differ only in where the text comes from.
                    string Content              = System.IO.File.ReadAllText(FileNameXml);

                    MemoryStream memoryStreamXML  = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(Content));     //Convert String to MemStream
                    memoryStreamXML.Flush();
                    memoryStreamXML.Position    = 0;
                    XmlDocument xdoc            =  new XmlDocument();
                    xdoc.Load(memoryStreamXML);

                    // The XPath LICENCE, evaluated on the document, matches only a root element of
                    // that name, so a file with another root returns the new ClassLicence with no
                    // field set by this loop.
                    foreach (XmlNode xmlNode in xdoc.SelectNodes("LICENCE"))
                    {
                        foreach (XmlNode xmlNodeChild in xmlNode)
                        {
                            // Each child is compared with every tag name: unknown tags such as
                            // NoRead fall through, a missing tag leaves its field as the new
                            // object holds it, and a repeated tag overwrites with the last value.
                            // The tag firma fills the company field.
                            if (xmlNodeChild.Name == "activat_at")
                                classLicence.activated_at =  DateTime.Parse(xmlNodeChild.InnerText);
                            if (xmlNodeChild.Name == "firma")
                                classLicence.company       = xmlNodeChild.InnerText;
                            if (xmlNodeChild.Name == "name")
                                classLicence.name          = xmlNodeChild.InnerText;
                            if (xmlNodeChild.Name == "licence")
                                classLicence.licence       = xmlNodeChild.InnerText;
                            if (xmlNodeChild.Name == "version")
                                classLicence.version       = xmlNodeChild.InnerText;
                            // expiration_time must be whole-number text: 30 gives 30, while 30.5
                            // or an empty element makes Convert.ToInt32 throw and the method
                            // return null.
                            if (xmlNodeChild.Name == "expiration_time")
                                classLicence.expiration_time  = Convert.ToInt32(xmlNodeChild.InnerText);
                            if (xmlNodeChild.Name == "expiration_date")
                                classLicence.expiration_date = DateTime.Parse(xmlNodeChild.InnerText);
                        }
                    }
                }
                else
                {
                    // The XML text comes from ClassCrypto.DecryptAsSting with the same key_crypt
                    // value that CreateFileLicence passes when encrypting.
                    string     Content       =   ClassCrypto.Instance.DecryptAsSting(FileNameXml, key);
                    MemoryStream memoryStreamXML     = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(Content));     //Convert String to MemStream
                    memoryStreamXML.Flush();
                    memoryStreamXML.Position    = 0;
                    XmlDocument xdoc            = new XmlDocument();
                    xdoc.Load(memoryStreamXML);

                    foreach (XmlNode xmlNode in xdoc.SelectNodes("LICENCE"))
                    {
                        foreach (XmlNode xmlNodeChild in xmlNode)
                        {
                            if (xmlNodeChild.Name == "activat_at")
                                classLicence.activated_at    =  DateTime.Parse(xmlNodeChild.InnerText);
                            if (xmlNodeChild.Name == "firma")
                                classLicence.company         = xmlNodeChild.InnerText;
                            if (xmlNodeChild.Name == "name")
                                classLicence.name            = xmlNodeChild.InnerText;
                            if (xmlNodeChild.Name == "licence")
                                classLicence.licence         = xmlNodeChild.InnerText;
                            if (xmlNodeChild.Name == "version")
                                classLicence.version         = xmlNodeChild.InnerText;
                            if (xmlNodeChild.Name == "expiration_time")
                                classLicence.expiration_time  = Convert.ToInt32(xmlNodeChild.InnerText);
                            if (xmlNodeChild.Name == "expiration_date")
                                classLicence.expiration_date = DateTime.Parse(xmlNodeChild.InnerText);
                        }
                    }

                }

                // Reached only when every present field parsed, so the caller gets either this
                // object or null, never an exception.
                return classLicence;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Load all Server Setting
        /// </summary>
        /// <param name="FileNameXml"></param>
        /// <returns></returns>
        public bool LoadAllFileSettingsReadNode(string FileNameXml)
        {
            // Unlike the licence methods, a failure here shows an error dialog with the exception
            // text before returning false. Values already assigned to ClassServerSettings stay
            // applied: with port 8080 followed by serverloopsleep abc, Port is already 8080 when
            // Convert.ToInt32 throws on abc.
            try
            {

                string Content              = System.IO.File.ReadAllText(FileNameXml);

                MemoryStream memoryStreamXML  = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(Content));     //Convert String to MemStream
                memoryStreamXML.Flush();
                memoryStreamXML.Position    = 0;
                XmlDocument xdoc            =  new XmlDocument();
                xdoc.Load(memoryStreamXML);

                // Only a root element named SERVER is read, and each child is matched by exact,
                // case-sensitive name, so an element named Port would be ignored and that setting
                // kept at its current value.
                foreach (XmlNode xmlNode in xdoc.SelectNodes("SERVER"))
                {
                    foreach (XmlNode xmlNodeChild in xmlNode)
                    {
                        if (xmlNodeChild.Name == "ip")
                            ClassServerSettings.Instance.IP = xmlNodeChild.InnerText;
                        // Numbers go through Convert.ToInt32 and flags through Convert.ToBoolean,
                        // which accepts True or False in any letter case, the form bool.ToString
                        // writes in UpdateFileServerSetting.
                        if (xmlNodeChild.Name == "ConfVersion")
                            ClassServerSettings.Instance.ConfVersion = Convert.ToInt32(xmlNodeChild.InnerText);
                        // PORT
                        if (xmlNodeChild.Name == "port")
                            ClassServerSettings.Instance.Port = Convert.ToInt32(xmlNodeChild.InnerText);
                        // EXTRACT_STRAIGHT
                        if (xmlNodeChild.Name == "extractstraight")
                            ClassServerSettings.Instance.ExtractStraight = Convert.ToBoolean(xmlNodeChild.InnerText);
                        // CONSOLE_OUTPUT_MINI
                        if (xmlNodeChild.Name == "consoleoutputmini")
                            ClassServerSettings.Instance.ConsoleOutputMini = Convert.ToBoolean(xmlNodeChild.InnerText);
                        // USE_SCRIPTS_WITHIN_SERVER
                        if (xmlNodeChild.Name == "ScriptEnable")
                            ClassServerSettings.Instance.ScriptEnable = Convert.ToBoolean(xmlNodeChild.InnerText);
                        // SERVER_LOOP_SLEEP
                        if (xmlNodeChild.Name == "serverloopsleep")
                            ClassServerSettings.Instance.ServerLoopSleep = Convert.ToInt32(xmlNodeChild.InnerText);
                        // INST_SERVER_SOCKET_JOIN
                        if (xmlNodeChild.Name == "InstanceServerSocektJoin")
                            ClassServerSettings.Instance.InstanceServerSocektJoin = Convert.ToInt32(xmlNodeChild.InnerText);
                        // INST_FILE_CHECK
                        if (xmlNodeChild.Name == "InstanceFileCheckJoin")
                            ClassServerSettings.Instance.InstanceFileCheckJoin = Convert.ToInt32(xmlNodeChild.InnerText);
                        // INST_LICENCE_JOIN
                        if (xmlNodeChild.Name == "InstanceLicenceJoin")
                            ClassServerSettings.Instance.InstanceLicenceJoin   = Convert.ToInt32(xmlNodeChild.InnerText);
                        // STREAM_TIMEOUT_READ_LINE
                        if (xmlNodeChild.Name == "StreamTimeoutException_millisec")
                            ClassServerSettings.Instance.StreamTimeoutException_millisec = Convert.ToInt32(xmlNodeChild.InnerText);
                        // WC_DEVICE_INFOS
                        if (xmlNodeChild.Name == "WCDeviceInfos")
                            ClassServerSettings.Instance.WCDeviceInfos = Convert.ToBoolean(xmlNodeChild.InnerText);
                    }
                }

                // True means the file parsed and every matching element converted; settings whose
                // elements are absent from the file keep their current values.
                return true;
            }
            catch (Exception LoadAllFileSettingsReadNodeException)   {ClassWorkflowManagement.Instance.CallDialogErrorOK("Exception: ClassXML.LoadAllFileSettingsReadNode | " + LoadAllFileSettingsReadNodeException); return false;}
        }

        /// <summary>
        /// Update File Server Setting
        /// </summary>
        /// <param name="FileNameXml"></param>
        /// <returns></returns>
        public bool UpdateFileServerSetting(string FileNameXml)
        {
            // success starts false and becomes true only after the document is closed, so any
            // exception before that point leaves it false.
            bool success = false;
            XmlWriter xmlWriter = null;
            try
            {
                // File.Delete does not throw when the file is already missing; a missing directory
                // or a locked file throws here and goes to the error dialog.
                File.Delete(FileNameXml);

                xmlWriter = XmlWriter.Create(FileNameXml);
               
                // Taken once and written as UpdateTime in the current culture's format;
                // LoadAllFileSettingsReadNode has no branch for UpdateTime, so it is never loaded
                // back.
                DateTime localDate      = DateTime.Now;

                xmlWriter.WriteStartElement("SERVER");

                // These element names must match the ones LoadAllFileSettingsReadNode compares,
                // spelling included, as with InstanceServerSocektJoin, or a saved value will not
                // be loaded again.
                xmlWriter.WriteElementString("ConfVersion",                      ClassServerSettings.Instance.ConfVersion.ToString());
                // IP is a string. If it is null, ToString() throws, the error dialog is shown, and
                // the file is left deleted or partly written, but closed by the finally below.
                xmlWriter.WriteElementString("ip",                               ClassServerSettings.Instance.IP.ToString());
                xmlWriter.WriteElementString("port",                             ClassServerSettings.Instance.Port.ToString());
                xmlWriter.WriteElementString("extractstraight",                  ClassServerSettings.Instance.ExtractStraight.ToString());   
                xmlWriter.WriteElementString("consoleoutputmini",                ClassServerSettings.Instance.ConsoleOutputMini.ToString());

                xmlWriter.WriteElementString("ScriptEnable",                     ClassServerSettings.Instance.ScriptEnable.ToString());

                xmlWriter.WriteElementString("serverloopsleep",                  ClassServerSettings.Instance.ServerLoopSleep.ToString());      

                xmlWriter.WriteElementString("InstanceServerSocektJoin",         ClassServerSettings.Instance.InstanceServerSocektJoin.ToString());
                xmlWriter.WriteElementString("InstanceFileCheckJoin",            ClassServerSettings.Instance.InstanceFileCheckJoin.ToString());
                xmlWriter.WriteElementString("InstanceLicenceJoin",              ClassServerSettings.Instance.InstanceLicenceJoin.ToString());

                xmlWriter.WriteElementString("WCDeviceInfos",                    ClassServerSettings.Instance.WCDeviceInfos.ToString());

                xmlWriter.WriteElementString("StreamTimeoutException_millisec",  ClassServerSettings.Instance.StreamTimeoutException_millisec.ToString());
              
                xmlWriter.WriteElementString("UpdateTime",                       localDate.ToString());

                xmlWriter.WriteEndElement();
                xmlWriter.Flush();
                xmlWriter.Close();

                success = true;
            }
            catch (Exception UpdateFileServerSettingException) { ClassWorkflowManagement.Instance.CallDialogErrorOK("Exception: ClassXML.UpdateFileServerSetting | " + UpdateFileServerSettingException); success = false; }
            finally { if (xmlWriter != null) xmlWriter.Close(); }
            // Callers learn of a failure only through false; by then the exception text has
            // already been shown in the error dialog.
            return success;
        }

    }

}

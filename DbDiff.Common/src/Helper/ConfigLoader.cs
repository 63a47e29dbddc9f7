/*
 * Loads and saves the client configuration file kept in a folder under the user's local
 * application data. Load combines application settings (file name, debug mode, log level, log
 * file) with the XML file, which holds window state and size, a serialized options block,
 * registered servers and the two last-connected databases. Save writes the same layout back. Both
 * can pass the bytes through the Config object's Encrypt and Decrypt, so a file must be loaded
 * with the same encrypted flag it was saved with. Failures while reading or writing the file
 * itself are rethrown as DbDiffException.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using DbDiff.Common.Model;

namespace DbDiff.Common.Helper
{
    public class ConfigLoader
    {
        private const string ConfigFileDefaultName = "dbdiff.config.xml";
        private const string ConfigFileDefaultFolder = @"SelmeVia\DbDiff";

        private const bool Debugmodedefault = false;
        /// <summary>
        /// Fallback window size used when the file holds no value or one that is not an integer.
        /// </summary>
        private const int Clientwindowminheight = 500;
        private const int Clientwindowminwidth = 700;
        private const LogLevel Defaultloglevel = LogLevel.Full;

        private const string scintillaControl1_IsHScrollBar = "scintillaControl1.IsHScrollBar";
        private const string scintillaControl1_IsVScrollBar = "scintillaControl1.IsVScrollBar";

        private const string Defaultlogfile = "debug.log";

        /// <summary>
        /// Read everything from the config file
        /// </summary>
        /// <param name="encrypted">true if it should be decrypted</param>
        /// <returns></returns>
        public static Config Load(bool encrypted)
        {
            // Created on first run, so the config file and the log file, both placed here, have a
            // parent directory.
            string appDataFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), ConfigFileDefaultFolder);
            if (!Directory.Exists(appDataFolder))
            {
                Directory.CreateDirectory(appDataFolder);
            }

            // The file name can be overridden through the configfile setting. DebugMode is on only
            // when the setting reads exactly "true", because the comparison is case-sensitive and
            // the default's text is "False".
            Config tempConfig = new Config
            {
                ConfigFile = Path.Combine(appDataFolder, AppConfig.GetValue("configfile", ConfigFileDefaultName)),
                DebugMode = AppConfig.GetValue("DebugMode", Debugmodedefault.ToString()) == "true",
            };
            // When the file does not exist, the load below stops at SetDefaults.
            tempConfig.IsConfigFile = File.Exists(tempConfig.ConfigFile);

            // Set before the early return, so even a Config with defaults has an empty server list
            // and compare options.
            tempConfig.RegisteredServers = new RegisteredServerList();
            tempConfig.CompareOptions = new Comparer.SqlCompareOptions();
            // Parsed ignoring case; this runs before the try block, so an unknown level name
            // escapes as the Enum.Parse exception rather than a DbDiffException.
            tempConfig.LogLevel = (LogLevel)Enum.Parse(typeof(LogLevel), AppConfig.GetValue("LogLevel", Defaultloglevel.ToString()), true);
            tempConfig.LogFile = Path.Combine(appDataFolder, AppConfig.GetValue("LogFile", Defaultlogfile));

            string text;

            try
            {
                if (!tempConfig.IsConfigFile)
                {
                    tempConfig.SetDefaults();
                    return tempConfig;
                }

                XmlDocument xmlDoc = new XmlDocument();
                // With no resolver, external resources referenced by the document are not fetched
                // while it loads.
                xmlDoc.XmlResolver = null;

                // An encrypted file is read as raw bytes, decrypted by the Config object and
                // decoded as UTF-8 before parsing, the reverse of Save's encrypted path.
                if (encrypted)
                {
                    byte[] buf = File.ReadAllBytes(tempConfig.ConfigFile);
                    byte[] decrypted = tempConfig.Decrypt(buf);

                    UTF8Encoding utf8 = new UTF8Encoding();
                    text = utf8.GetString(decrypted);
                    xmlDoc.LoadXml(text);
                }
                else
                {
                    xmlDoc.Load(tempConfig.ConfigFile);
                }

                XmlNode clientNode = xmlDoc.SelectSingleNode("/dbdiffclient/client");
                // Without a client element nothing else in the file is read: the options block,
                // servers and databases are all skipped.
                if (clientNode == null)
                {
                    tempConfig.SetClientOptionDefaults();
                }
                else
                {
                    text = XmlHelper.GetChildKeyValue(clientNode, "clientwindowstate", FormWindowState.Normal.ToString());

                    // IsDefined matches names case-sensitively while Parse ignores case, so only
                    // an exact name such as "Maximized" is taken; anything else becomes Normal.
                    tempConfig.ClientWindowState = Enum.IsDefined(typeof(FormWindowState), text) ? (FormWindowState)Enum.Parse(typeof(FormWindowState), text, true) : FormWindowState.Normal;

                    if(tempConfig.ClientWindowState == FormWindowState.Minimized)
                    {
                        //Auto change to normal if Minimized was last state.
                        tempConfig.ClientWindowState = FormWindowState.Normal;
                    }

                    // A missing key gives the minimum width, and text that is not an integer is
                    // caught and replaced by it too, so "abc" gives 700. A number below the
                    // minimum is kept as read.
                    text = XmlHelper.GetChildKeyValue(clientNode, "clientwindowwidth", Clientwindowminwidth.ToString());
                    try
                    {
                        tempConfig.ClientWindowWidth = Convert.ToInt32(text);
                    }
                    catch (Exception)
                    {
                        tempConfig.ClientWindowWidth = Clientwindowminwidth;
                    }

                    // Same fallback rule as the width, with 500.
                    text = XmlHelper.GetChildKeyValue(clientNode, "clientwindowheight", Clientwindowminheight.ToString());
                    try
                    {
                        tempConfig.ClientWindowHeight = Convert.ToInt32(text);
                    }
                    catch (Exception)
                    {
                        tempConfig.ClientWindowHeight = Clientwindowminheight;
                    }

                    clientNode = xmlDoc.SelectSingleNode("/dbdiffclient/configOption");
                    // The deserializer receives tempConfig and its result replaces it; server
                    // entries are rebuilt from the servers element below rather than taken from
                    // this block.
                    tempConfig = (Config)SerializationHelper.XmlDeSerialize(clientNode.InnerXml, tempConfig); 

                    // The options block may have left the list null or filled, so either way it is
                    // empty before the servers are added.
                    if (tempConfig.RegisteredServers == null)
                    {
                        tempConfig.RegisteredServers = new RegisteredServerList();
                    }
                    else
                    {
                        tempConfig.RegisteredServers.Clear();
                    }
                    
                    XmlNodeList servers = xmlDoc.SelectNodes("//dbdiffclient/servers/server");
                    if (servers != null)
                    {
                        // A node the RegisteredServer constructor rejects throws out of the loop
                        // and ends the whole load in the outer catch; only a failing Add is logged
                        // and skipped.
                        foreach (XmlNode serverNode in servers)
                        {
                            RegisteredServer server = new RegisteredServer(serverNode);
                            
                            try
                            {
                                tempConfig.RegisteredServers.Add(server);
                            }
                            catch (Exception ex)
                            {
                                Logger.Instance.Write(ex);
                            }
                        }
                    }

                    // Each database is restored only when its element has a nested server element;
                    // otherwise Database1 is not assigned here.
                    XmlNode database1Node = xmlDoc.SelectSingleNode("//dbdiffclient/databases/database1");
                    if (database1Node != null)
                    {
                        XmlNode serverNode = database1Node.SelectSingleNode("server");
                        if (serverNode != null)
                        {
                            RegisteredServer server = new RegisteredServer(serverNode);
                            string dbName = XmlHelper.GetAttributeValue(database1Node, "name", true);
                            tempConfig.Database1 = new DatabaseInfo(server, dbName);
                        }
                    }

                    XmlNode database2Node = xmlDoc.SelectSingleNode("//dbdiffclient/databases/database2");
                    if (database2Node != null)
                    {
                        XmlNode serverNode = database2Node.SelectSingleNode("server");
                        if (serverNode != null)
                        {
                            RegisteredServer server = new RegisteredServer(serverNode);
                            string dbName = XmlHelper.GetAttributeValue(database2Node, "name", true);
                            tempConfig.Database2 = new DatabaseInfo(server, dbName);
                        }
                    }
                }
            }
            catch (Exception exe)
            {
                // Keeps the cause as inner exception and copies its message into the new one.
                throw new DbDiffException(string.Format("Config file error! Description: {0}", exe.Message), exe);
            }
            return tempConfig;
        }

        /// <summary>
        /// Save all options the same time
        /// </summary>
        /// <param name="database1"></param>
        /// <param name="database2"></param>
        /// <param name="windowState"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="encrypted"></param>
        /// <param name="config"></param>
        public static void Save(DatabaseInfo database1, DatabaseInfo database2, FormWindowState windowState, int width, int height, bool encrypted, Config config)
        {
            // Copies the window and database state into config, then writes everything through the
            // other overload.
            config.Database1 = database1;
            config.Database2 = database2;
            config.ClientWindowState = windowState;
            config.ClientWindowWidth = width;
            config.ClientWindowHeight = height;
            Save(encrypted, config);
        }

        /// <summary>
        /// Saves everything in the config file
        /// </summary>
        /// <param name="isEncrypted">true if the content should be encrypted before stored</param>
        /// <param name="config"></param>
        public static void Save(bool isEncrypted, Config config)
        {
            // The XML is built by hand, with attribute values escaped. Element and key names here
            // must match the paths and keys that Load reads.
            try
            {
                StringBuilder sb = new StringBuilder(string.Empty);
                sb.Append("<?xml version=\"1.0\" encoding=\"utf-8\" ?>\n");
                sb.Append("<dbdiffclient version=\"0.1\">\n");
                sb.Append("<client>\n");
                sb.AppendFormat("\t\t<add key=\"clientwindowstate\" value=\"{0}\" />\n", config.ClientWindowState);
                sb.AppendFormat("\t\t<add key=\"clientwindowwidth\" value=\"{0}\" />\n", config.ClientWindowWidth);
                sb.AppendFormat("\t\t<add key=\"clientwindowheight\" value=\"{0}\" />\n", config.ClientWindowHeight);
                sb.Append("\t</client>\n");
                sb.Append("\t<configOption>\n");
                sb.Append(SerializationHelper.XmlSerialize(config));
                sb.Append("\t</configOption>\n");
                sb.Append("\t<servers>\n");
                // Server lines carry name, auth type, user and password but no id, so on load the
                // RegisteredServer constructor rebuilds each Id from those values.
                foreach (RegisteredServer server in config.RegisteredServers)
                {
                    sb.Append("\t\t<server name=\"");
                    sb.Append(SecurityElement.Escape(server.Name));
                    sb.Append("\" authtype=\"");
                    sb.Append(server.AuthType);
                    sb.Append("\" user=\"");
                    sb.Append(SecurityElement.Escape(server.User));
                    sb.Append("\" password=\"");
                    sb.Append(SecurityElement.Escape(server.Password));
                    sb.Append("\" />\n");
                }
                sb.Append("\t</servers>\n");
                sb.Append("\t<databases>\n");
                // A database is written only when it is set and connected, so an unconnected
                // selection is absent after the next load.
                if (config.Database1 != null && config.Database1.IsConnected)
                {
                    sb.Append("\t\t<database1 name=\"" + SecurityElement.Escape(config.Database1.Name) + "\" >\n");
                    sb.Append("\t\t<server name=\"");
                    sb.Append(SecurityElement.Escape(config.Database1.Server.Name));
                    sb.Append("\" authtype=\"");
                    sb.Append(config.Database1.Server.AuthType);
                    sb.Append("\" user=\"");
                    sb.Append(SecurityElement.Escape(config.Database1.Server.User));
                    sb.Append("\" password=\"");
                    sb.Append(SecurityElement.Escape(config.Database1.Server.Password));
                    sb.Append("\" />\n");
                    sb.Append("\t\t</database1>\n");
                }
                if (config.Database2 != null && config.Database2.IsConnected)
                {
                    sb.Append("\t\t<database2 name=\"" + SecurityElement.Escape(config.Database2.Name) + "\" >\n");
                    sb.Append("\t\t<server name=\"");
                    sb.Append(SecurityElement.Escape(config.Database2.Server.Name));
                    sb.Append("\" authtype=\"");
                    sb.Append(config.Database2.Server.AuthType);
                    sb.Append("\" user=\"");
                    sb.Append(SecurityElement.Escape(config.Database2.Server.User));
                    sb.Append("\" password=\"");
                    sb.Append(SecurityElement.Escape(config.Database2.Server.Password));
                    sb.Append("\" />\n");
                    sb.Append("\t\t</database2>\n");
                }
                sb.Append("\t</databases>\n");
                sb.Append("</dbdiffclient>\n");

                // Encodes the text as UTF-8 and encrypts it through the Config object, the form
                // Load's encrypted path expects.
                if (isEncrypted)
                {
                    UTF8Encoding utf8 = new UTF8Encoding();
                    byte[] plain = utf8.GetBytes(sb.ToString());
                    byte[] buf = config.Encrypt(plain);

                    File.WriteAllBytes(config.ConfigFile, buf);
                }
                else //XML document file
                {
                    Logger.Instance.Write("Saving config file: " + config.ConfigFile, LogEventType.Info);
                    // Parsing the built text first means malformed XML throws before the file is
                    // touched.
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.LoadXml(sb.ToString());
                    xmlDoc.Save(config.ConfigFile);
                }
            }
            catch (Exception exe)
            {
                // Any failure is wrapped with the target file path.
                throw new DbDiffException("Configuration save error! Config file: " + config.ConfigFile, exe);
            }
        }
    }
}

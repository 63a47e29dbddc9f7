/*
 * Holds one DbDiff project in memory and reads or writes it as an XML file. That covers its file
 * name, the pair of databases being compared, their compare options and any stored diff result.
 * Save writes a Project root with CompareOptions, Database1, Database2 and Diff elements, each
 * present even when empty. Load reads those same elements back, so a file written by Save always
 * has the Diff element that Load requires when diff is requested. New and Close reset the
 * in-memory state between projects, and a successful Load, Save, New or Close clears IsChanged.
 */
using System;
using System.Data;
using System.Xml;
using System.IO;
using DbDiff.Common;
using DbDiff.DatabaseObject;
using DbDiff.Dataset;

namespace DbDiff.DbDiffWinClient.BusinessObjects
{
    /// <summary>
    /// Summary description for DBDiffProject.
    /// </summary>
    class DBDiffProject : ConfigFileHelper
    {

        #region constants
        /// <summary>
        /// Name given to a project that has not been loaded from or saved to a file; the
        /// constructor and New both use it.
        /// </summary>
        internal const string DEFAULTNAME = "untitled";
        #endregion

        #region class-level declarations
        /// <summary>
        /// _name keeps only the file part of the path (FileInfo.Name, e.g. "a.xml" for C:\p\a.xml),
        /// while _fullName keeps the path exactly as passed to Load or Save.
        /// </summary>
        private string _name;
        private string _fullName;

        /// <summary>
        /// Set to true only by New; the constructor and Close set it back to false.
        /// </summary>
        private bool _isInitialized;
        private bool _isChanged;
        private Databases _databases;
        private SqlCompareOptions _compareOptions;
        #endregion

        #region Properties
        public string Name
        {
            get { return _name; }
        }

        public string FullName
        {
            get { return _fullName; }
        }

        public Databases Databases
        {
            get { return _databases; }
            set { _databases = value; }
        }

        public bool IsInitialized
        {
            get { return _isInitialized; }
        }

        public bool IsChanged
        {
            get { return _isChanged; }
            set { _isChanged = value; }
        }

        public SqlCompareOptions CompareOptions
        {
            get { return _compareOptions; }
        }
        #endregion

        public DBDiffProject()
        {
            _name = DEFAULTNAME;
            _fullName = string.Empty;
            _isInitialized = false;
            _isChanged = false;
        }

        /// <summary>
        /// Reads a project file in the layout Save writes, throwing ApplicationException if the
        /// file does not exist. The database1, database2 and diff flags choose which sections are
        /// read into the new Databases.
        /// </summary>
        public void Load(string fileName, bool compareOptions, bool servers, bool database1, bool database2, bool diff)
        {
            if (File.Exists(fileName))
            {
                _isChanged = false;

                FileInfo fi = new FileInfo(fileName);
                _name = fi.Name;
                _fullName = fileName;

                XmlDocument xmlDoc = new XmlDocument();
                // With no resolver, the parser does not fetch external DTDs or entities that the
                // file refers to.
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(fileName);
                XmlNode root = xmlDoc.DocumentElement;

                XmlNodeList compareOptionsNode = root.SelectNodes("CompareOptions/Option");
                // The CompareOptions/Option nodes are loaded into the object returned by
                // Config.Instance.CompareOptions, and that same property is what both databases
                // below are loaded with.
                _compareOptions = Config.Instance.CompareOptions;
                _compareOptions.Load(compareOptionsNode);

                // A fresh Databases replaces any earlier one, so sections whose flag is false keep
                // their default state.
                _databases = new Databases();
                
                // Read databbase connections
                if (database1)
                {
                    XmlNode db1Node = root.SelectSingleNode("Database1");
                    _databases.DatabaseLeft.Load(db1Node, Config.Instance.CompareOptions);
                }

                if (database2)
                {
                    XmlNode db2Node = root.SelectSingleNode("Database2");
                    _databases.DatabaseRight.Load(db2Node, Config.Instance.CompareOptions);
                }

                // Read diff structs
                if (diff)
                {
                    // Save always writes a Diff element, so a missing one means the file is not a
                    // valid project, while an empty one means no comparison result was stored.
                    XmlNode diffNode = root.SelectSingleNode("Diff");
                    if (diffNode != null)
                    {
                        if (diffNode.HasChildNodes)
                        {
                            _databases.IsCompared = true;

                            // The diff DataSet is stored as XML text inside a CDATA section, so
                            // InnerText yields that XML for ReadXml.
                            StringReader sr = new StringReader(diffNode.InnerText);
                            _databases.Diff = new DataSetDiff();
                            // Constraints are off while rows load so that rows can arrive in any
                            // order; turning them back on checks the loaded rows and throws if any
                            // of them break the DataSet's constraints.
                            _databases.Diff.EnforceConstraints = false;
                            _databases.Diff.ReadXml(sr, XmlReadMode.IgnoreSchema);
                            _databases.Diff.EnforceConstraints = true;
                            sr.Close();
                        }
                        else
                        {
                            _databases.IsCompared = false;
                            _databases.Diff = null;
                        }
                    }
                    else
                    {
                        throw new ApplicationException("Invalid or empty DbObjects.DtObjects");
                    }
                }
            }
            else
            {
                throw new ApplicationException(string.Format("Project file ({0}) is not exist or unavailable!", fileName));
            }
        }

        /// <summary>
        /// Writes the project to fileName, replacing any existing file, and makes that file the
        /// project's name. Each section element is written even when its flag is false or its data
        /// is missing, which leaves that element empty.
        /// </summary>
        public void Save(string fileName, bool compareOptions, bool servers, bool database1, bool database2, bool diff)
        {
            _isChanged = false;
            _compareOptions = Config.Instance.CompareOptions;

            FileInfo fi = new FileInfo(fileName);
            _name = fi.Name;
            _fullName = fileName;

            using (TextWriter writer = File.CreateText(fileName))
            {
                XmlTextWriter xmlWriter = new XmlTextWriter(writer);
                xmlWriter.Formatting = Formatting.Indented;

                // Start Document
                xmlWriter.WriteStartDocument();

                // Root element
                xmlWriter.WriteStartElement("Project");
                xmlWriter.WriteAttributeString("Name", "DBDiff");
                xmlWriter.WriteAttributeString("Version", "1.0.0.1");

                // write project compare options
                xmlWriter.WriteStartElement("CompareOptions");
                if (compareOptions)
                {
                    Config.Instance.CompareOptions.Save(xmlWriter);
                }
                xmlWriter.WriteEndElement();

                // write database1 structs
                xmlWriter.WriteStartElement("Database1");
                // A database is written only when it exists and is connected; otherwise Database1
                // stays an empty element.
                if (database1 && _databases != null && _databases.DatabaseLeft != null && _databases.DatabaseLeft.IsConnected)
                {
                    _databases.DatabaseLeft.Save(xmlWriter);
                }
                xmlWriter.WriteEndElement();

                // write database2 structs
                xmlWriter.WriteStartElement("Database2");
                if (database2 && _databases != null && _databases.DatabaseRight != null && _databases.DatabaseRight.IsConnected)
                {
                    _databases.DatabaseRight.Save(xmlWriter);
                }
                xmlWriter.WriteEndElement();

                // write diff structs
                xmlWriter.WriteStartElement("Diff");
                // The diff is written without schema, which is why Load reads it back with
                // IgnoreSchema into a new DataSetDiff.
                if (diff && _databases != null && _databases.Diff != null)
                {
                    StringWriter sw = new StringWriter();
                    _databases.Diff.WriteXml(sw, System.Data.XmlWriteMode.IgnoreSchema);
                    sw.Flush();
                    xmlWriter.WriteCData(sw.ToString());
                    sw.Close();
                }
                xmlWriter.WriteEndElement();

                // End Document
                xmlWriter.WriteEndElement();
                xmlWriter.Flush();
                xmlWriter.Close();
            }
        }

        /// <summary>
        /// Disposes the databases and returns to the uninitialized state; afterwards Databases is
        /// null until New or Load creates one.
        /// </summary>
        public void Close()
        {
            _name = string.Empty;
            _fullName = string.Empty;
            _databases.Dispose();
            _databases = null;
            _isInitialized = false;
            _isChanged = false;
        }

        /// <summary>
        /// Starts an empty, unnamed project with a new Databases and marks it initialized; unlike
        /// Close, it does not dispose the previous Databases.
        /// </summary>
        public void New()
        {
            _name = DEFAULTNAME;
            _fullName = string.Empty;
            _databases = new Databases();
            _isInitialized = true;
            _isChanged = false;
        }
    }
}

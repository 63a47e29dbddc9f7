using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.XPath;
using DbDiff.Common.Comparer;
using DbDiff.Common.Model;

namespace DbDiff.Common.Helper
{
   /// <summary>
   /// Base class for configuration files with DES encryption helpers.
   /// </summary>
   [ DataContract ]
   abstract public class ConfigFileHelper
   {
       // Properties, not fields: a Config read back by the DataContractSerializer runs no field
       // initialisers, and would have no key to encrypt with.
       protected byte[] DesKey { get { return new ASCIIEncoding().GetBytes("abcdefgh"); } }
       protected byte[] DesIv { get { return new ASCIIEncoding().GetBytes("abcdefgh"); } }

       protected ConfigFileHelper()
	   {
	   }

   	  internal byte[] Encrypt(byte[] data)
   	  {
   	      // TransformFinalBlock pads the input to the next multiple of 8 bytes, because DES works
   	      // on 8-byte blocks. A full block gains a whole padding block, so 10 bytes become 16 and
   	      // 16 become 24. Passing null fails at data.Length before any crypto runs.
   	      return new DESCryptoServiceProvider().CreateEncryptor(DesKey, DesIv).TransformFinalBlock(data, 0, data.Length);
   	  }
    
   	  internal byte[] Decrypt(byte[] data)
   	  {
   	      // A fresh provider and transform are built on every call, so nothing is shared between
   	      // calls.
   	      DESCryptoServiceProvider dSP = new DESCryptoServiceProvider();
            
   	      // Create a ICryptoTransform that can be used to decrypt data using the DES algorithm
   	      ICryptoTransform decryptor = dSP.CreateDecryptor(DesKey, DesIv);

   	      // The input must come from Encrypt with the same key and IV, and its length must be a
   	      // multiple of 8, or the final block throws a CryptographicException. Padding is
   	      // stripped, so the result has the original length.
   	      return decryptor.TransformFinalBlock(data, 0, data.Length);
   	  }

   }
}

namespace DbDiff.Common.Helper
{
    /// <summary>
    /// Only members marked [DataMember] are written and read back. Database1, Database2,
    /// ClientWindowState and RegisteredServers come back from a read at their type defaults, which
    /// is null for the reference types.
    /// </summary>
    [DataContract]
    public class Config : ConfigFileHelper
    {
        [DataMember]
        public string ConfigFile { get; set; }
        [DataMember]
        public bool IsConfigFile { get; set; }

        [DataMember]
        public bool DebugMode { get; set; }

        [DataMember]
        public bool IsToolBar { get; set; }

        [DataMember]
        public bool IsStatusBar { get; set; }

        [DataMember]
        public bool IsRegisteredServersVisible { get; set; }

        [DataMember]
        public bool AutoConnect { get; set; }

        /// <summary>
        /// The database1 is active to display contents when the form is started
        /// </summary>
        public DatabaseInfo Database1 { get; set; }

        /// <summary>
        /// The database2 is active to dispaly contents when the form is started
        /// </summary>
        public DatabaseInfo Database2 { get; set; }


        /// <summary>
        /// Not persisted. After a read the initialiser does not run, but the enum default is Normal
        /// anyway, so the value matches.
        /// </summary>
        public FormWindowState ClientWindowState { get; set; } = FormWindowState.Normal;
        [DataMember]
        public int ClientWindowWidth { get; set; }
        [DataMember]
        public int ClientWindowHeight { get; set; }

        /// <summary>
        /// Logger reads this once, when it is first used. Changing it later has no effect on
        /// logging in the running process.
        /// </summary>
        [DataMember]
        public LogLevel LogLevel { get; set; }

        /// <summary>
        /// Read once by Logger, like LogLevel. If it is null or unreachable, every write fails
        /// inside WriteLog and is dropped, so nothing is logged.
        /// </summary>
        [DataMember]
        public string LogFile { get; set; }

        /// <summary>
        /// List of registered servers
        /// </summary>
        public RegisteredServerList RegisteredServers { get; set; }

        /// <summary>
        /// Must be set before SetDefaults or SetCompareOptionsDefaults is called, because both call
        /// ResetToDefault on it.
        /// </summary>
        [DataMember]
        public SqlCompareOptions CompareOptions { get; set; }

        #region DB object visibility fields
        [DataMember]
        public bool IsTablesVisible { get; set; }

        [DataMember]
        public bool IsViewsVisible { get; set; }

        [DataMember]
        public bool IsProceduresVisible { get; set; }
        [DataMember]
        public bool IsFunctionsVisible { get; set; }

        [DataMember]
        public bool IsTriggersVisible { get; set; }

        [DataMember]
        public bool IsIndexesVisible { get; set; }

        [DataMember]
        public bool IsForeignKeyVisible { get; set; }

        [DataMember]
        public bool IsCheckConstraintVisible { get; set; }
        [DataMember]
        public bool IsUsersVisible { get; set; }

        [DataMember]
        public bool IsRolesVisible { get; set; }

        [DataMember]
        public bool IsRulesVisible { get; set; }

        [DataMember]
        public bool IsDefaultsVisible { get; set; }
        [DataMember]
        public bool IsUDTVisible { get; set; }
		
		[DataMember]
		public bool IsSynonymVisible { get; set; }



        #endregion

        /// <summary>
        /// Returns a datatable for insertion into the preferences window
        /// </summary>
        /// <returns></returns>
        public DataTable GetRegisteredServersTable( )
        {
            DataTable dt = new DataTable( "RegisteredServers" );
            // These three flags make a grid bound to DefaultView read-only. The table is a
            // snapshot, and edits to it would not reach RegisteredServers anyway.
            dt.DefaultView.AllowDelete = false;
            dt.DefaultView.AllowEdit = false;
            dt.DefaultView.AllowNew = false;
            dt.Columns.Add( "Name" );
            dt.Columns.Add( "AuthType" );
            dt.Columns.Add( "User" );

            // RegisteredServers must be set, because a freshly read Config leaves it null and the
            // loop would throw.
            foreach ( RegisteredServer info in RegisteredServers )
            {
                // AuthType is stored as its member name, so Win shows as "Win" rather than 1. All
                // columns are untyped strings.
                dt.Rows.Add( new object[] { info.Name, info.AuthType.ToString(), info.User} );
            }

            return dt;
        }



        /// <summary>
        /// Reset the client options and the diff client options
        /// </summary>
        public void SetDefaults()
        {
            SetClientOptionDefaults();
            SetCompareOptionsDefaults();
            SetDbObjectVisibilityDefaults();
            SetDefaultDatabases();
            // Clears the existing list rather than replacing it, so any holder of the same list
            // sees it emptied. Throws if the list was never set.
            RegisteredServers.Clear();
        }

        /// <summary>
        /// Reset the client option save options
        /// </summary>
        public void SetClientOptionDefaults()
        {
            // The defaults are mutable public statics, so an assignment to them anywhere in the
            // process changes what every later reset produces.
            AutoConnect = DiffClientDefaults.AUTOCONNECTDEFAULT;
            IsToolBar = DiffClientDefaults.ISTOOLBARDEFAULT;
            IsStatusBar = DiffClientDefaults.ISSTATUSBARDEFAULT;
            IsRegisteredServersVisible = DiffClientDefaults.ISREGISTEREDSERVERSVISIBLEDEFAULT;
        }

        /// <summary>
        /// Reset the database object visibility options
        /// </summary>
        public void SetDbObjectVisibilityDefaults()
        {
            IsTablesVisible = DiffClientDefaults.ISTABLESVISIBLE;
            IsViewsVisible = DiffClientDefaults.ISVIEWSVISIBLE;
            IsProceduresVisible = DiffClientDefaults.ISPROCEDURESVISIBLE;
            IsFunctionsVisible = DiffClientDefaults.ISFUNCTIONSVISIBLE;
            IsTriggersVisible = DiffClientDefaults.ISTRIGGERSVISIBLE;
            IsIndexesVisible = DiffClientDefaults.ISINDEXESVISIBLE;
            IsForeignKeyVisible = DiffClientDefaults.ISFOREIGNKEYSVISIBLE;
            IsCheckConstraintVisible = DiffClientDefaults.ISCHECKCONSTRAINTSVISIBLE;
            IsUsersVisible = DiffClientDefaults.ISUSERSSVISIBLE;
            IsRolesVisible = DiffClientDefaults.ISROLESVISIBLE;
            IsRulesVisible = DiffClientDefaults.ISRULESVISIBLE;
            IsDefaultsVisible = DiffClientDefaults.ISDEFAULTSVISIBLE;
            IsUDTVisible = DiffClientDefaults.ISUDTSVISIBLE;
            IsSynonymVisible = DiffClientDefaults.ISSYNONYMSVISIBLE;


        }

        /// <summary>
        /// Set the Compare options to their default values
        /// </summary>
        public void SetCompareOptionsDefaults()
        {
            // Resets in place on the existing object. A null CompareOptions throws here and leaves
            // the earlier client-option reset already applied.
            CompareOptions.ResetToDefault();
        }

        public void SetDefaultDatabases()
        {
            // Null means no database is preselected when the form starts.
            Database1 = null;
            Database2 = null;
        }

    }

    /// <summary>
    /// Default values for the client options
    /// </summary>
    public sealed class DiffClientDefaults
    {
        /// <summary>
        /// Plain static fields, not const or readonly. They are shared process-wide and can be
        /// reassigned at run time.
        /// </summary>
        public static bool AUTOCONNECTDEFAULT = true;
        public static bool ISTOOLBARDEFAULT = true;
        public static bool ISSTATUSBARDEFAULT = true;
        public static bool ISREGISTEREDSERVERSVISIBLEDEFAULT = false;
        public static AuthType AUTHTYPEDEFAULT = AuthType.Win;


        /// <summary>
        /// Compare compare options.  These will always stay in the same "order" unless the Comparer is modified
        /// </summary>
        public static Comparer.CompareOptionList COMPAREOPTIONDEFAULTS = new Comparer.CompareOptionList();

        public static bool ISTABLESVISIBLE = true;
        public static bool ISVIEWSVISIBLE = true;
        public static bool ISPROCEDURESVISIBLE = true;
        public static bool ISFUNCTIONSVISIBLE = true;
        public static bool ISTRIGGERSVISIBLE = true;
        public static bool ISINDEXESVISIBLE = true;
        public static bool ISFOREIGNKEYSVISIBLE = true;
        public static bool ISCHECKCONSTRAINTSVISIBLE = true;
        public static bool ISUSERSSVISIBLE = true;
        public static bool ISROLESVISIBLE = true;
        public static bool ISRULESVISIBLE = true;
        public static bool ISDEFAULTSVISIBLE = true;
        public static bool ISUDTSVISIBLE = true;
        public static bool ISSYNONYMSVISIBLE = true;
	
    }

}



namespace DbDiff.Common.Helper
{
	/// <summary>
	/// Each value is a single bit, so it can be tested against a LogLevel mask.
	/// </summary>
	public enum LogEventType
	{
		Error = 0x01
		,Warning = 0x02
		,Info = 0x04
	}

    /// <summary>
    /// Each level is a mask over LogEventType bits. Warning is 0x03, which is Error|Warning. Full
    /// is 0xff, which covers Info and any future bit. None (0) blocks everything.
    /// </summary>
    public enum LogLevel
    {
        None = 0x00
        ,Error = 0x01
        ,Warning = 0x03
        ,Full = 0xff
    }

    public sealed class Logger
    {
        private Logger()
        {
            // Both values are captured once into readonly fields. ConfigInstance.Config must
            // already be set before the first Logger access. An exception here would surface as a
            // TypeInitializationException on every later use of Logger.
            logFile = ConfigInstance.Config.LogFile;
            logLevel = ConfigInstance.Config.LogLevel;
        }
        /// <summary>
        /// Created by the static initialiser on the first touch of the Logger type, not when the
        /// program starts.
        /// </summary>
        public static Logger Instance = new Logger();
        
				public void Write( string message, LogEventType eventType )
				{
                    // For example, level Warning (0x03) & Info (0x04) is 0, so the message is
                    // dropped, while Warning & Error (0x01) is 1, so it is written.
                    if ((logLevel & (LogLevel)eventType) != 0)
                    {
                        WriteLog(message, eventType);
                    }

				}
        
        private readonly string logFile;
        
        private readonly LogLevel logLevel;

        /// <summary>
        /// The exception must not be null. It is dereferenced outside the try in WriteLog, so a
        /// null throws to the caller.
        /// </summary>
        public void Write(System.Exception exception) 
        {
            // Exceptions are logged at every level except None.
            if ((logLevel & (LogLevel)LogEventType.Error) == 0)
                return;
            StringBuilder message = new StringBuilder(string.Empty);
            message.Append("Exception\n");
            message.Append("Message: ");
            message.Append(exception.Message);
            message.Append(", stack trace: ");
            message.Append(exception.StackTrace);
            message.Append("\n");

            // The inner-exception chain is added only at Full. At Error or Warning only the
            // outermost message and stack trace are written.
            if (logLevel == LogLevel.Full)
            {
                message.Append("Inner exceptions\n");
                // Starts from the first inner exception, because the outer one is already in the
                // message. The loop walks the chain until it reaches null.
                exception = exception.InnerException;
                while (exception != null) 
                {
                    message.Append("\tException\n");
                    message.Append("\t\tMessage: ");
                    message.Append(exception.Message);
                    message.Append("\t\tStack trace: ");
                    message.Append(exception.StackTrace);
                    message.Append("\n");
                    exception = exception.InnerException;
                }
            }
            WriteLog(message.ToString(), LogEventType.Error);
        }

        /// <summary>
        /// Writes the message to the log file.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="eventType">Type of the event.</param>
        public void WriteLog(string message, LogEventType eventType)
        {
            System.IO.TextWriter textWriter = null;
            
            // Any failure, such as a bad path, a locked file or a null name, is caught and
            // dropped, so logging never throws to the caller.
            try 
            {
                // Serialises writers within this process, so two threads never open the file at
                // once.
                lock (this)
                {
                    // A missing file is created, and an existing one is appended to.
                    if (!File.Exists(logFile))
                    {
                        textWriter = File.CreateText(logFile);
                    }
                    else
                    {
                        textWriter = File.AppendText(logFile);
                    }
					// Each entry is one line: the timestamp as yyyy.MM.dd HH:mm:ss, a tab, the
					// event type name, a tab, then the message. Embedded newlines from exception
					// text continue on the following lines.
					message = DateTime.Now.ToString("yyyy.MM.dd HH:mm:ss") + "\t" + eventType + "\t" + message;
					textWriter.WriteLine(message);
                    // Closed inside the lock so the file handle is released before the next writer
                    // opens it.
                    textWriter.Close();
                }
            }
            catch (System.Exception) { }

        }

        public void Clear() 
        {
            System.IO.TextWriter textWriter = null;
            
            try 
            {
                lock (this)
                {
                    if (File.Exists(logFile))
                    {
                        // CreateText on an existing file truncates it to zero length. A missing
                        // file is left missing rather than created.
                        textWriter = File.CreateText(logFile);
                        textWriter.Close();
                    }
                }
            }
            catch (System.Exception) { }

        }
    }
}


namespace DbDiff.Common.Helper
{
    /// <summary>
    /// Strongly-typed exception class for
    /// all DbDiff specific exceptions
    /// </summary>
    [Serializable]
    public class DbDiffExceptionBase : ApplicationException
    {
        public DbDiffExceptionBase( )
        {
        }

        public DbDiffExceptionBase(string Message)	:	base( Message )
        {
        }

        public DbDiffExceptionBase(string Message, Exception InnerException)
            : base(Message, InnerException)
        {
        }
    }

    [Serializable]
    public class DbDiffException : DbDiffExceptionBase
    {
        /// <summary>
        /// Empty rather than null unless a constructor was given a caller, and that caller may
        /// itself be null.
        /// </summary>
        private readonly string _caller;
        #region Public Properties

        #region Caller
        public string Caller
        {
            get { return _caller; }
            
        }
        #endregion Caller


        #endregion Public Properties

        public DbDiffException( )
        {
            _caller = string.Empty;
        }

        public DbDiffException(string Message)	:	base( Message )
        {
            _caller = string.Empty;
        }

        public DbDiffException(string Message, string caller)	:	base( Message )
        {
            _caller = caller;
        }

        public DbDiffException(string Message, Exception InnerException)
            : base(Message, InnerException)
        {
            _caller = string.Empty;
        }

        public DbDiffException(string Message, string caller, Exception InnerException)
            : base(Message, InnerException)
        {
            _caller = caller;
        }
    }
}


namespace DbDiff.Common.Helper
{
    [Serializable]
    public sealed class XmlHelper
    {
        private XmlHelper( ) { }

        /// <summary>
        /// Returns the value of the attribute specified
        /// </summary>
        public static string GetAttributeValue ( XmlNode node, string attributeName )
        {
            return
                GetAttributeValue ( node, attributeName, false );
        }

        /// <summary>
        /// Returns the value of the attribute specified.  Returns "defaultValue" if the attribute is not there
        /// </summary>
        public static string GetAttributeValue ( XmlNode node, string attributeName, string defaultValue )
        {
            // The default replaces only a missing attribute. A present attribute with an empty
            // value returns "", not the default.
            string attributeValue = GetAttributeValue ( node, attributeName, false );
            if ( attributeValue == null )
            {
                attributeValue = defaultValue;
            }
            return attributeValue;
        }

        /// <summary>
        /// Returns the value of the attribute specified.  Assumes the attribute exists and is not null
        /// </summary>
        public static string GetAttributeValue ( XmlNode node, string attributeName, bool required )
        {
            // The node must be an element. For other node types Attributes is null, and this line
            // throws.
            XmlAttribute attribute = node.Attributes[attributeName];
            if ( attribute != null )
            {
                return attribute.Value.ToString (  );
            }
            else
            {
                if ( required )
                    throw new ApplicationException ( "ERROR: Missing attribute: " + attributeName + "!" );
            }

            return null;
        }

        /// <summary>
        /// Returns the value of the attribute specified
        /// </summary>
        public static string GetChildKeyValue ( XmlNode node, string childName )
        {
            // The key is pasted into the XPath as is, so a childName containing a double quote
            // breaks the expression. For example, "QueryTimeOut" gives add[@key="QueryTimeOut"].
            string xpath = @"add[@key=""" + childName + @"""]";
            // Only the first matching child is used. With duplicate keys, the earliest in document
            // order wins.
            XmlNode childNode = node.SelectSingleNode ( xpath );
            if ( childNode == null )
                return null;
            // Checked here so that an add element without a value attribute yields null instead of
            // reaching the lookup below.
            XmlAttribute attribute = childNode.Attributes["value"];
            if ( attribute == null )
                return null;

            return GetAttributeValue ( childNode, "value" );
        }

        /// <summary>
        /// Returns the value of the attribute specified.  Returns "defaultValue" if the attribute is not there
        /// </summary>
        public static string GetChildKeyValue ( XmlNode node, string childName, string defaultValue )
        {
            string attributeValue = GetChildKeyValue ( node, childName );
            return ( attributeValue == null ) ? defaultValue : attributeValue;
        }

        /// <summary>
        /// Throws when the key is absent and also when its add element has no value attribute,
        /// since both give null.
        /// </summary>
        public static string GetChildKeyValue ( XmlNode node, string childName, bool required )
        {
            string attributeValue = GetChildKeyValue ( node, childName );
            if ( required && attributeValue == null )
                throw new ApplicationException ( "ERROR: Invalid node: " + childName + "!" );
            return attributeValue;
        }

        /// <summary>
        /// Returns the root node of the document using the nodeName provided
        /// </summary>
        public static XmlNode CreateRootNode( XmlDocument document, string nodeName ) 
        {
            // An existing root is returned unchanged, even when its name differs from nodeName.
            if( document.DocumentElement == null ) 
            {
                document.AppendChild( document.CreateElement( nodeName ) );
            }
            return document.DocumentElement;
        }

        /// <summary>
        /// Create a document element or child node
        /// </summary>
        public static XmlNode CreateXmlNode( XmlDocument document, XmlNode parentNode, string nodeName ) 
        {
            // The new element is always appended as the last child of parentNode.
            return parentNode.AppendChild( document.CreateElement( nodeName ) );
        }

        /// <summary>
        /// Create a document element or child node
        /// </summary>
        public static XmlNode CreateXmlNode( XmlDocument document, XmlNode parentNode, string nodeName, XmlAttribute[] attributes ) 
        {
            XmlNode node = CreateXmlNode( document, parentNode, nodeName );
            // The attributes must have been created by the same document, or Append throws. A null
            // array throws here.
            foreach( XmlAttribute attribute in attributes )
            {
               node.Attributes.Append( attribute  );
            }
            return node;
        }

        /// <summary>
        /// Create a document element or child node
        /// </summary>
        public static XmlNode CreateXmlNode( XmlDocument document, XmlNode parentNode, string nodeName, string[] attributes, string[] attributeValues ) 
        {
            // Names and values are paired by index, so both arrays must be the same length.
            if ( attributes.Length != attributeValues.Length )
            {
                throw new ArgumentException( "Invalid attributes!" );
            }

            XmlNode node = CreateXmlNode( document, parentNode, nodeName );
            for ( int i = 0; i < attributes.Length; i++ )
            {
                // AddAttribute returns the same node, so node never changes across the loop.
                node = AddAttribute( document, node, attributes[i], attributeValues[i] );
            }
            return node;
        }

        public static XmlNode AddAttribute( XmlDocument document, XmlNode node, string attributeName, string attributeValue )
        {
            XmlAttribute attribute = document.CreateAttribute( attributeName );
            attribute.Value = attributeValue;
            // Appending a name that is already present replaces the old attribute. With duplicate
            // names in the arrays, the last value wins.
            node.Attributes.Append( attribute );
            return node;
        }

        /// <summary>
        /// Returns the value of the attribute specified.
        /// </summary>
        public static string GetAttributeValue( XPathNavigator node, string attributeName )
        {
            return GetAttributeValue( node, attributeName, false );
        }

        /// <summary>
        /// Returns the value of the attribute specified.  Returns defaultValue if the attribute is not present
        /// </summary>
        public static string GetAttributeValue( XPathNavigator node, string attributeName, string defaultValue )
        {
            string value = GetAttributeValue( node, attributeName, false );
            if( value == null ) 
                value = defaultValue;
            return value;
        }

        /// <summary>
        /// Returns the value of the attribute specified.  Assumes the attribute exists and is not null
        /// </summary>
        public static string GetAttributeValue( XPathNavigator node, string attributeName, bool required )
        {
            // GetAttribute returns an empty string both for a missing attribute and for one set to
            // "". Unlike the XmlNode overloads, an empty value here counts as missing and becomes
            // null, the default, or an exception.
            string value = node.GetAttribute( attributeName, string.Empty );
            if( value != string.Empty )
                return value;
            
            if ( required )
                throw new ApplicationException( "ERROR: Missing attribute: " + attributeName + "!" );
    
            return null;
        }

        public static XPathNavigator SelectSingleNavigator( XPathNavigator node, string condition )
        {
            // The condition is evaluated relative to node. Only the first hit in document order is
            // returned, and null is returned when nothing matches.
            XPathNodeIterator iterator = node.Select( condition );
            if( iterator.MoveNext() )
                return iterator.Current;
            else
                return null;
        }
    }
}

namespace DbDiff.Common.Helper
{
    #region Enumerations

    #region ScriptOptionType
    /// <summary>
    /// Scripting options valid for the schema compare.
    /// You must specify at least one of the following flags.
    /// </summary>
    [DataContract]
    public enum ScriptOptionType 
    {
        /// <summary>
        /// When set, script includes statements to enhance the existing
        /// database to match the definition in this file.
        /// </summary>
        [EnumMember]
        Alter		= 0x00000001,

        /// <summary>
        /// When set, script includes statements to drop table and programmability objects.
        /// </summary>
        [EnumMember]
        Drop		= 0x00000002,

        /// <summary>
        /// The following table scripting optiosn are applicable
        /// only when SqlDbSchemaObjectType.Table flag is set.
        /// Script Indexes.
        /// </summary>
        [EnumMember]
        Table_Indexes	= 0x00000004,
        
        /// <summary>
        /// Script Foreign Keys.
        /// </summary>
        [EnumMember]
        Table_ForeignKeys	= 0x00000008,

        /// <summary>
        /// Script Primary Key.
        /// </summary>
        [EnumMember]
        Table_PrimaryKey	= 0x00000010,

        /// <summary>
        /// Script Defaults.
        /// </summary>
        [EnumMember]
        Table_Defaults		= 0x00000020,

        /// <summary>
        /// Script Checks.
        /// </summary>
        [EnumMember]
        Table_Checks		= 0x00000040,

        /// <summary>
        /// Script User defined data types.  Treat user defined data types as their base data types.
        /// </summary>
        [EnumMember]
        Table_BaseTypes		= 0x00000080,

        /// <summary>
        /// Script Rules.
        /// </summary>
        [EnumMember]
        Table_Rules		= 0x00000100,

        /// <summary>
        /// Script bound Defaults.
        /// </summary>
        [EnumMember]
        Table_BindDefaults	= 0x00000200,

        /// <summary>
        /// Script Unique Indexes.
        /// </summary>
        [EnumMember]
        Table_UniqueIndexes	= 0x00000400,

        /// <summary>
        /// Script Unique Keys.
        /// </summary>
        [EnumMember]
        Table_UniqueKeys	= 0x00000800,
    }

    #endregion } ScriptOptionType

    #region SqlVersionInternal
    /// <summary>
    /// Internal versions
    /// </summary>
    [DataContract]
    public enum SqlVersionInternal
    {
        /// <summary>
        /// Microsoft SQL Server 7.0.
        /// </summary>
        [EnumMember]
        Sql7		= 7,

        /// <summary>
        /// Microsoft SQL Server 2000.
        /// </summary>
        [EnumMember]
        Sql2000		= 8,

        /// <summary>
        /// Microsoft SQL Server 2005.
        /// </summary>
        [EnumMember]
        Sql2005		= 9,

        /// <summary>
        /// Microsoft SQL Server 2008.
        /// </summary>
        [EnumMember]
        Sql2008     = 10,

        /// <summary>
        /// Continues the numbering above, where each value is the server's major version number.
        /// </summary>
        [EnumMember]
        SqlDenali = 11,
    }

    #endregion

    #region OptionType
    /// <summary>
    /// ServerOption, DatabaseOption, DatabaseObjectOption, DatabaseScript
    /// </summary>
    [DataContract]
    public enum OptionType
    { 
        /// <summary>
        /// SchemaCompare options are means for specifying the behavior 
        /// of the smart schema compare. 
        /// Smart schema compare captures the intention of what would it take
        /// to make the target schema into the source schema.
        /// Smart schema compare takes you the extra mile, giving you the really
        /// what you wanted; i.e., a table can have foreign keys, check 
        /// constraints, unique indexes, triggers, etc.  Smart schema compare 
        /// not only compares those properties to determine differences but 
        /// also takes into account different attribute combinations that are 
        /// possible for each of those properties using the schema compare 
        /// options.  For example, two tables can be identical (foreign key
        /// verified to be the same) but the two foreign key relations may 
        /// be defined with different attributes (e.g. cascading delete).
        /// </summary>
        [EnumMember]
        ServerOption = 0,	//SchemaCompare Options

        /// <summary>
        /// Database options are used by the smart schema compare.
        /// </summary>
        [EnumMember]
        DatabaseOption,	//SchemaCompare Options
        
        /// <summary>
        /// Database object options are for customizing the 
        /// smart schema compare and the object script as well.
        /// For example, not always you would want to compare or script
        /// storage clause of a table; database object options class
        /// has an option to control such.
        /// </summary>
        [EnumMember]
        DatabaseObjectOptions,	//Both Scripting Options & SchemaCompare Options

        /// <summary>
        /// Certain database object options are specific only to 
        /// scripting, not used by smart schema compare.  
        /// For example, how to treat user-defined data type when scripting a table.
        /// Script user-defined data types or use their base data type.
        /// </summary>
        [EnumMember]
        Scripting,	//Scripting Options

        /// <summary>
        /// Values are implicit and consecutive from 0, so Misc is 4. Inserting a member earlier
        /// renumbers every member after it.
        /// </summary>
        [EnumMember]
        Misc	//Scripting Options
    }
    #endregion } OptionType

    #region CompareOptionControlType

    /// <summary>
    /// Values are implicit: TextBox 0, CheckBox 1, List 2.
    /// </summary>
    [DataContract]
    public enum CompareOptionControlType
    {
        /// <summary>
        /// Option is a string type and the control is a textbox
        /// </summary>
        [EnumMember]
        TextBox,

        /// <summary>
        /// Option is a boolean type and the control is a checkbox
        /// </summary>
        [EnumMember]
        CheckBox,

        /// <summary>
        /// Option is a group of choices and the control is a combobox
        /// </summary>
        [EnumMember]
        List
    }
    
    #endregion

    #region DatabaseLabel
    /// <summary>
    /// Numbered from 0. SelectedDatabase numbers Left from 1, so casting between the two enums does
    /// not map Left to Left.
    /// </summary>
    [DataContract(Name = "DatabaseLabel")]
    public enum DatabaseLabel
    {
        [EnumMember]
        Left = 0,

        [EnumMember]
        Right = 1
    }
    #endregion

    #region DatabaseObjectType
    /// <summary>
    /// Types of database objects currently supported
    /// </summary>
    [DataContract]
    public enum DatabaseObjectTypes
    {
        [EnumMember]
        Table = 0,
        [EnumMember]
        Function = 1,
        [EnumMember]
        ReplicationProcedure = 2,
        [EnumMember]
        Procedure = 3,
        [EnumMember]
        Trigger = 4,
        [EnumMember]
        View = 5,
        [EnumMember]
        Details = 6,
        [EnumMember]
        Fields = 7,
        [EnumMember]
        Check = 8,
        [EnumMember]
        Index = 9,
        [EnumMember]
        Foreign = 10,
        [EnumMember]
        Database = 11,
        [EnumMember]
        Server = 12,
        [EnumMember]
        Rule = 13,
        [EnumMember]
        Default = 14,
        [EnumMember]
        DefaultCnst = 15,
        [EnumMember]
        UDT = 16,
        [EnumMember]
        User = 17,
        [EnumMember]
        Property = 18,
        [EnumMember]
        IndexKey = 19,
        [EnumMember]
        ForeignKey = 20,
        [EnumMember]
        Diff = 21,
        [EnumMember]
        DiffDetails = 22,
        [EnumMember]
        FileGroup = 23,
        [EnumMember]
        ComputedColumns = 24
    }

    /// <summary>
    /// The possible compareIndex rows for each row type
    /// </summary>
    [Serializable]
    public enum DataRowCompareIndex
    {
        /// <summary>
        /// Several members share a value. ToString or Enum.GetName on 2 may return any of these
        /// aliases, so names cannot be recovered from the number.
        /// </summary>
        Field = 2,

        Index = 2,

        IndexKey = 3,

        Foreign = 2,

        ForeignKey = 3,

        Check = 2,

        Database = 2,

        Procedure = 2,

        Server = 2,

        /// <summary>
        /// Default, DefaultCnst and Rule share -1, so they are indistinguishable once converted to
        /// an integer.
        /// </summary>
        Default = -1,

        DefaultCnst = -1,

        Rule = -1,

        UserDefiniedTypeAlias = 2
    }

    #endregion

    /// <summary>
    /// The saved authentication type for the connect dialog
    /// </summary>
    [DataContract]
    public enum AuthType
    {
        /// <summary>
        /// Win is the connect-dialog default, through DiffClientDefaults.AUTHTYPEDEFAULT.
        /// </summary>
        [EnumMember]
        Sql = 0,
        [EnumMember]
        Win = 1,
        [EnumMember]
        Azure = 2
    }
    #endregion

    /// <summary>
    /// These are const, so their values are compiled into every referencing assembly, and a change
    /// needs those callers rebuilt. The string value is the key that is matched, not the member
    /// name; for example, Schema is "SchemaName" and Name is "ObjectName".
    /// </summary>
    public static class OptionNames
    {
        /// <summary>
        /// Indicates whether IsCompareunderscored setting is included in comparison.
        /// </summary>
        public const string IsCompareUnderscored = "IsCompareUnderScored";

        /// <summary>
        /// This is object name exclusion filter.  It is similar to
        /// SQL query statement except that you use square brackets,
        /// instead of single quotes, to specify a string value.
        /// If this attribute is set to e.g. "ObjectName like [bug%]",
        /// then any objects whose name starts with "bug" are excluded
        /// from smart schema compare.
        /// </summary>
        public const string Schema = "SchemaName";

        public const string Name = "ObjectName";

        /// <summary>
        /// If this is FALSE, object names are compared in case-insensitive manner.  
        /// The default value is TRUE.
        /// </summary>
        public const string IsCaseSensitive = "IsCaseSensitive";

        /// <summary>
        /// If this is TRUE, e-mail addresses are included in the comparison, 
        /// so that such objects as tables, views can be 
        /// compared against the target on e-mail address basis.
        /// For e.g., if you set this to TRUE, an object on the target
        /// with your e-mail at the end of its "Comments" attribute
        /// will not be scripted.
        /// </summary>
        public const string IsCompareEmail = "IsCompareEmail";

        /// <summary>
        /// Used to ignore various options it includes:
        /// 1) CREATE DATABASE statement options.
        /// 2) SET options for a table.
        /// </summary>
        public const string IsIgnoreOptions = "IsIgnoreOptions";
        
        public const string QueryTimeOut = "QueryTimeOut";
        /// <summary>
        /// Indicates whether we wish to DebugMode to be on or off
        /// </summary>
        public const string DebugMode = "DebugMode";

        public const string CompileMode = "CompileMode";

        public const string IsCompareComments = "IsCompareComments";

        /// <summary>
        /// Option name for table using the ruleset ruleset_simple.xml
        /// </summary>
        public const string CompareTable = "CompareTable";

        /// <summary>
        /// Option name for indexes using the ruleset ruleset_simple.xml
        /// </summary>
        public const string CompareIndex = "CompareIndex";

        /// <summary>
        /// Option name for foreign keys using the ruleset ruleset_simple.xml
        /// </summary>
        public const string CompareForeign = "CompareForeign";

        /// <summary>
        /// Option name for function using the ruleset ruleset_simple.xml
        /// </summary>
        public const string CompareFunction = "CompareFunction";

        /// <summary>
        /// Option name for procedures using the ruleset ruleset_simple.xml
        /// </summary>
        public const string CompareProc = "CompareProc";

        /// <summary>
        /// Option name for constraints using the ruleset ruleset_simple.xml
        /// </summary>
        public const string CompareCheck = "CompareCheck";

        /// <summary>
        /// Option name for triggers using the ruleset ruleset_simple.xml
        /// </summary>
        public const string CompareTrigger = "CompareTrigger";

        /// <summary>
        /// Option name for views using the ruleset ruleset_simple.xml
        /// </summary>
        public const string CompareView = "CompareView";


        /// <summary>
        /// Option name for generating server object scripting using the
        /// ruleset ruleset_simple.xml
        /// </summary>
        public const string CompareDatabase = "CompareDatabase";
        
        public const string CompareServer = "CompareServer";
        
        /// <summary>
        /// Option name for compare defaults.
        /// </summary>
        public const string IsCompareDefault = "IsCompareDefault";

        /// <summary>
        /// Option name for compare schemas using the ruleset ruleset_simple.xml
        /// </summary>
        public const string CompareSchema = "CompareSchema";

        /// <summary>
        /// Option name for compare user defined types using the ruleset 
        /// ruleset_simple.xml
        /// </summary>
        public const string CompareUdt = "CompareUdt";
    }
}

namespace DbDiff.Common.Comparer
{
    /// <summary>
    /// Numbered from 1, unlike DatabaseLabel, so the default value 0 names neither side.
    /// </summary>
    [DataContract]
    public enum SelectedDatabase
    {
        [EnumMember]
        Left = 1,

        [EnumMember]
        Right = 2
    }
}

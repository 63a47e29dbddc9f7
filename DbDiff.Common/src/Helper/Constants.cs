using System;
using System.Collections.Generic;


namespace DbDiff.Common.Helper
{
	/// <summary>
	/// Maps each DatabaseObjectTypes value to its enum name, built once for the shared static
	/// instance.
	/// </summary>
	[Serializable()]
	public class DatabaseObjectDictionary
	{
		/// <summary>
		/// Built during type initialization, so the static ObjectTypes property never returns null.
		/// </summary>
		private static readonly DatabaseObjectDictionary instance =
			new DatabaseObjectDictionary();

		private readonly object writeLock = new object();

		public DatabaseObjectDictionary()
		{
			lock (writeLock)
			{
                ObjectTypesI = new System.Collections.Generic.Dictionary<DatabaseObjectTypes, string>();
				string[] objectNames = Enum.GetNames(typeof(DatabaseObjectTypes));
				foreach (string s in objectNames)
				{
					// Two enum names with the same numeric value would parse to the same key, and
					// Add would then throw.
					ObjectTypesI.Add((DatabaseObjectTypes)Enum.Parse(typeof(DatabaseObjectTypes), s), s);
				}
			}
		}

        private Dictionary<DatabaseObjectTypes, String> objectTypes;
        public Dictionary<DatabaseObjectTypes, String> ObjectTypesI
        {
            get { return objectTypes; }
            private set { objectTypes = value; }
        }

        /// <summary>
        /// Every call returns the same shared dictionary, so a change made through it is seen by
        /// every caller.
        /// </summary>
        public static Dictionary<DatabaseObjectTypes, String> ObjectTypes
		{
			get{
				return instance.ObjectTypesI;
			}
		}

	}


	///<summary>
	/// Data kolony comparereru
	///</summary>
	public class ComparererConstraint
	{
		///<summary>
		/// procedura comparereru - jméno shema
		///</summary>
		public const string ProcSchema = "SchemaName";
		///<summary>
		/// procedura comparereru - jméno procedury
		///</summary>
		public const string ProcName = "Name";		
		///<summary>
		///	Titulek sloupce jestli je shoda
		///</summary>
		public const string Caption = "false";
		///<summary>
		///	Titulek sloupce jména objektů comparerů
		///</summary>
		public const string TblDetailsName = "Name";
        ///<summary>
        ///	Titulek sloupce jména schema objektů comparerů
        ///</summary>
        public const string TblDetailsSchema = "SchemaName";
		///<summary>
		///	Titulek sloupce textu
		///</summary>
		public const string TblDetailsText = "Text";
		///<summary>
		///	Titulek sloupce typu objektu
		///</summary>
		public const string TblDetailsObjectType = "ObjectType";
	}
}

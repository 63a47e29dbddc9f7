/*
 * Holds the fixed status texts that a comparison result can carry: a match, a difference of a
 * given kind, or which of the two databases lacks an object.
 */
using System;

namespace DbDiff.Common.Helper
{
		
	public class CompareMsg
	{
		#region Help Consts
		public const string MsgSame		= "Same";
		public const string MsgDifferent	= "Different";
		public const string MsgIndexDifferent = "Index different";
		public const string MsgForKeyDifferent = "Foreing key different";
		public const string MsgCheckConstraint= "Check const. different";
		public const string MsgDb1Missing	= "Db1 missing";
		public const string MsgDb2Missing	= "Db2 missing";
		public const string MsgDatabase		= "Database different";
		public const string MsgServer		= "Server different";
		/// <summary>
		/// These two texts are spelled the same as bool.ToString() output.
		/// </summary>
		public const string MsgFalse		= "False";
		public const string MsgTrue		= "True";
		#endregion
	}	
}

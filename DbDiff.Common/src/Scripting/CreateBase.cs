/*
 * Builds T-SQL script text for tables. SqlString wraps a StringBuilder with helpers for rows,
 * tabs, bracket-quoted names and GO terminators. CreateBase drives a per-row loop: the constructor
 * loads the matching rows through SetRows, and ToString then calls NextRow/SetCurrentRow and
 * RowScript for each row. CreateCheck, CreateField and CreateForeignKey write their fragments into
 * the sections of a shared CreateTable (field, afterField, afterCreateForAlter,
 * afterCreateForBind) rather than into their own text. Because of that, they block ToString and
 * are run through MakeString, and the caller then reads the CreateTable.
 */
using System.Collections.Generic;
using System.Data;
using System.Text;
using DbDiff.Common.DataAccess;

namespace DbDiff.Common.Scripting
{
	public class SqlString
	{
		public SqlString()
		{
		}
		public SqlString(string defaultString)
		{
			cmd.Append(defaultString);
		}

		public const string CrLf = "\r\n";
		public const string Cr = "\r";
		public const string Lf = "\n";
		public const string Tab = "\t";
		public const string Space = " ";
		public const string Comma = ",";
		/// <summary>
		/// The text being built. It is protected so that derived builders and AddSqlString can read
		/// another instance's text directly.
		/// </summary>
		protected System.Text.StringBuilder cmd = new System.Text.StringBuilder(string.Empty);

		/// <summary>
		/// Doubles every closing bracket so the name stays inside one bracketed identifier. For
		/// example, a]b becomes a]]b.
		/// </summary>
		private static string EscapeName(string name)
		{
			return name == null ? null : name.Replace("]", "]]");
		}

		/// <summary>
		/// For example, a]b gives [a]]b]. A null name gives [], because concatenating null adds
		/// nothing.
		/// </summary>
		public static string QuoteName(string name)
		{
			return "[" + EscapeName(name) + "]";
		}

		public static string QuoteName(string schema, string name)
		{
			return string.Format("[{0}].[{1}]", EscapeName(schema), EscapeName(name));
		}
		/// <summary>
		/// Keyword texts shared by the builders below. SysName is compared with a column's base
		/// type to decide whether COLLATE is written.
		/// </summary>
		internal const string SysName = "sysname";
		internal const string CommandTerminator = "GO";
		internal const string cmdNotForReplication = "NOT FOR REPLICATION";
		internal const string cmdCreate = "CREATE";
		internal const string cmdUnique = "UNIQUE";
		internal const string cmdDesc = "DESC";
		internal const string cmdIndex = "INDEX";
		internal const string cmdClustered = "CLUSTERED";
		internal const string cmdPrimary = "PRIMARY KEY";
		internal const string cmdProcerure = "PROCEDURE";

		internal const string cmdPadIndex = "PAD_INDEX";
		internal const string cmdFillFactor = "FILLFACTOR";
		internal const string cmdIgnoreDupKey = "IGNORE_DUP_KEY";
		internal const string cmdNoReCompute = "STATISTICS_NORECOMPUTE";

		internal const string cmdOn = "ON";
		internal const string cmdOff = "OFF";

		internal const string cmdConstraint = "CONSTRAINT";
		internal const string cmdAlter = "ALTER";
		internal const string cmdTable = "TABLE";
		internal const string cmdForeign = "FOREIGN KEY";
		internal const string cmdWith = "WITH";
		internal const string cmdCheck = "CHECK";
		internal const string cmdCheckWithNoCheckAddCheck = "WITH NOCHECK ADD CHECK";
		internal const string cmdAddWithNoCheckAddConstraint = "WITH NOCHECK ADD CONSTRAINT";
		internal const string cmdReferences = "REFERENCES";
		internal const string cmdOnDelete = "ON DELETE";
		internal const string cmdOnUpdate = "ON UPDATE";
		internal const string cmdCascade = "CASCADE";
		internal const string cmdNoAction = "NO ACTION";
		internal const string cmdAdd = "ADD";
		internal const string cmdNoCheck = "NOCHECK";
		internal const string cmdWithNoCheck = "WITH NOCHECK";
		internal const string cmdDrop = "DROP";
		internal const string cmdVarcharMax = "max";

        //procedures
        internal const string cmdView = "VIEW";
        internal const string cmdFunction = "FUNCTION";
        internal const string cmdTrigger = "TRIGGER";

        #region AddRow

        public void AddRow()
		{
			cmd.Append(CrLf);
		}

		public void AddRow(string s)
		{
			cmd.Append(s + CrLf);
		}

		public void AddRowWithComma()
		{
			cmd.Append("," + CrLf);
		}

		public void AddRowWithTabAndNewLine(string s)
		{
			cmd.Append(Tab + s + CrLf);
		}

		public void AddRowWithTabSpaceCommaNewLine(string s)
		{
			cmd.Append(Tab + s + Space + Comma + CrLf);
		}

		/// <summary>
		/// pozor na tohle
		/// za přidanou radkou vždy vyrobí go, takže je treba k tomu pridat plný gomárek
		/// tj vždy \r\nGO\r\n
		/// </summary>
		/// <param name="s"></param>
		public void AddCommandTerminator(string s)
		{
			// For example, "x" appends "x\r\nGO\r\n", and an empty string appends only
			// "\r\nGO\r\n".
			cmd.Append(s + CrLf + CommandTerminator + CrLf);
		}

		#endregion
		#region AddElement

		/// <summary>
		/// An empty row appends nothing, even the tab or space. A null row throws on Length.
		/// </summary>
		public void AddElement(string row, bool isTabBefore, bool isSpaceAfter)
		{
			if (row.Length != 0)
			{
				if (isTabBefore)
					cmd.Append(Tab);
				cmd.Append(row);
				if (isSpaceAfter)
					cmd.Append(Space);
			}
		}

		#endregion
		#region misc
		public void AddSqlString(SqlString sqlString)
		{
			// Reads the other builder's protected text directly, which is allowed because both are
			// SqlString.
			cmd.Append(sqlString.cmd.ToString());
		}
		public void AddString(string s)
		{
			cmd.Append(s);
		}
		#endregion
		public override string ToString()
		{
			return cmd.ToString();
		}

		public void Clear()
		{
            // Replaces the builder instead of emptying it, so text fetched earlier with ToString
            // is unaffected.
            cmd = new System.Text.StringBuilder(string.Empty);
		}

		/// <summary>
		/// Cuts the text from the last carriage return to the end. For "ab\r\nc": pos moves 4→3→2
		/// while count goes 1→3, and Remove(2,3) leaves "ab". The text is left unchanged when no \r
		/// is found or when the only one is at index 0.
		/// </summary>
		public void RemoveToLastCrLf()
		{
            char c = System.Convert.ToChar(Cr);
			bool found = false;
			int pos = cmd.Length - 1;
			int count = 1;
			while (!found)
			{
				if (pos < 0) break;
				if (cmd[pos] == c)
				{
					found = true;
				}
				else
				{
					pos--;
                    count++;
				}

			}
            if (pos > 0)
            {
                cmd = cmd.Remove(pos, count);
            }
		}
	}

	abstract class CreateBase : SqlString
	{
		/// <summary>
		/// Assigned after SetRows and SetCurrentRow run in the constructor, so those overrides must
		/// not read it.
		/// </summary>
		protected readonly SqlScriptingOption scrOption;
		protected readonly string Schema = string.Empty;
		protected readonly string TableName = string.Empty;
		protected readonly string Name = string.Empty;
		/// <summary>
		/// The rows this builder scripts. The constructor fills it through SetRows.
		/// </summary>
		protected DataRowView[] DataRowViews;

		protected readonly DatabaseDataSets DatabaseDiffData;

		/// <summary>
		/// Index into DataRowViews. It is -1 before the first NextRow, so the first call moves it
		/// to row 0.
		/// </summary>
		protected int CurrentRow;

		/// <summary>
		/// SetCurrentRow runs here while CurrentRow is still 0, so row 0 is already loaded. The
		/// Drop path relies on that, since it calls RowScript without NextRow. SetRows is virtual,
		/// so derived overrides run before their own constructor bodies.
		/// </summary>
		public CreateBase(string schema, string tableName, string name, DatabaseDataSets dtObjects, SqlScriptingOption scrOption)
		{
			this.Schema = schema;
			this.TableName = tableName;
			this.Name = name;
			DatabaseDiffData = dtObjects;
			SetRows();
			SetCurrentRow();
			CurrentRow = -1;
			this.scrOption = scrOption;
		}

		public override string ToString()
		{
			// In normal mode, every row gets RowScript once. In drop mode, RowScript runs exactly
			// once, on the row loaded by the constructor, even when there are no rows.
			if (!scrOption.Drop)
			{
				if (DataRowViews.Length != 0)
				{
					while (NextRow() < DataRowViews.Length)
					{
						RowScript();
					}
				}
			}
			else
				RowScript();

			// For the derived builders, most output goes to their CreateTable, so this returns
			// only what is left in cmd.
			return cmd.ToString();
		}

		/// <summary>
		/// Dispatches to the overridden ToString. For builders whose ToString throws, Script throws
		/// too unless they override it.
		/// </summary>
		public virtual string Script()
		{
			return ToString();
		}

		protected virtual void SetRows()
		{
		}

		protected virtual int NextRow()
		{
			// CurrentRow is incremented before the bound check, and a row is loaded only while it
			// is in range. The returned index equals Length when the rows are used up, which ends
			// the loop in ToString.
			CurrentRow++;
			if (CurrentRow < DataRowViews.Length)
			{
				SetCurrentRow();
			}
			return CurrentRow;
		}
		protected virtual void SetCurrentRow()
		{
		}

		protected virtual string Drop()
		{
			return string.Empty;
		}

		protected virtual string IfExists() { return string.Empty; }

		protected virtual void RowScript()
		{
		}
	}

	class CreateCheck : CreateBase
	{
		private DbObjectsDs.CheckRow ir;
		/// <summary>
		/// Receives this builder's output: enabled checks go into afterField, disabled ones into
		/// afterCreateForAlter.
		/// </summary>
		private readonly CreateTable currentScript = new CreateTable();

		public CreateCheck(string schema, string tableName, DatabaseDataSets databaseDataSets, SqlScriptingOption scrOption)
			: base(schema, tableName, string.Empty, databaseDataSets, scrOption)
		{

		}

		public CreateCheck(string schema, string tableName, string columnName, DatabaseDataSets databaseDataSets, SqlScriptingOption scrOption)
			: base(schema, tableName, columnName, databaseDataSets, scrOption)
		{

		}

		public CreateTable SqlScript
		{
			get { return currentScript; }
		}

		public void MakeString()
		{
			// Runs the row loop and discards the returned text. The result is read afterwards
			// through SqlScript.
			base.ToString();
		}

		public override string ToString()
		{
			throw new System.Exception("You can't use ToString()");
		}

		protected override void SetRows()
		{
			DataRowViews = DatabaseDiffData.GetCheckConstraints(Schema, TableName, Name);
		}

		protected override void SetCurrentRow()
		{
			// Guards against an empty row set, since the constructor calls this even when no
			// constraints match.
			if (DataRowViews.Length > 0)
			{
				ir = (DbObjectsDs.CheckRow)DataRowViews[CurrentRow].Row;
			}
		}

		/// <summary>
		/// An enabled check goes inline in the table body. For a named one, the text is
		/// "\tCONSTRAINT [ck] CHECK  (x&gt;0) ,\r\n". An unnamed check gets the tab before CHECK
		/// instead. A disabled check becomes a separate ALTER TABLE statement after the CREATE,
		/// ended with GO.
		/// </summary>
		protected override void RowScript()
		{
			if (ir == null) return;
			string text = ir.Definition;
			if (!ir.CnsIsDisabled)
			{
				if (!ir.NoName)
				{
					currentScript.afterField.AddElement(cmdConstraint + Space + QuoteName(ir.Name), true, true);
				}
				currentScript.afterField.AddElement(cmdCheck + Space + (ir.CnsNotForReplication ? cmdNotForReplication : string.Empty)+Space + text, ir.NoName, true);
				currentScript.afterField.AddRowWithComma();
			}
			else
			{
				currentScript.afterCreateForAlter.AddCommandTerminator(AddCheckConstraintNoCheck(Schema, TableName, ir, text));
			}
		}

		/// <summary>
		/// Appends to the misc.AlterTable text either WITH NOCHECK ADD CHECK plus the text for
		/// unnamed constraints, or WITH NOCHECK ADD CONSTRAINT with the name for named ones.
		/// </summary>
		private static string AddCheckConstraintNoCheck(string schema, string name, DbObjectsDs.CheckRow cr, string text)
		{
			MiscCommand misc = new MiscCommand();
			string s = misc.AlterTable(schema, name);

			if (cr.NoName)
				s += string.Format(" {0} {1}", cmdCheckWithNoCheckAddCheck, text);
			else
				s += string.Format(" {0} {1} {2} {3}", cmdAddWithNoCheckAddConstraint, cr.Name, cmdCheck, text);
			return s;
		}
	}

	class CreateField : CreateBase
	{
		private DbObjectsDs.FieldsRow ir;

		public CreateTable SqlScript
		{
			get { return currentScript; }
		}

		/// <summary>
		/// Column definitions go to its field section, and sp_bindrule/sp_bindefault calls go to
		/// afterCreateForBind.
		/// </summary>
		private CreateTable currentScript = new CreateTable();

		public CreateField(string schema, string tableName, DatabaseDataSets dtObjects, SqlScriptingOption scrOption)
			: base(schema, tableName, string.Empty, dtObjects, scrOption)
		{

		}

		public CreateField(string schema, string tableName, string columnName, DatabaseDataSets dtObjects, SqlScriptingOption scrOption)
			: base(schema, tableName, columnName, dtObjects, scrOption)
		{
		}

		protected override void SetRows()
		{
			DataRowViews = DatabaseDiffData.GetField(Schema, TableName, Name);
		}
		/// <summary>
		/// Unlike the check builder, this has no length guard, so a table with no matching columns
		/// throws IndexOutOfRange from the constructor.
		/// </summary>
		protected override void SetCurrentRow()
		{
			ir = (DbObjectsDs.FieldsRow)DataRowViews[CurrentRow].Row;
		}

		/// <summary>
		/// A regular column gets, in order, name, type, identity, nullability, default and rule. A
		/// computed column gets name plus " As expr ". Either way the line ends with ",\r\n".
		/// </summary>
		protected override void RowScript()
		{
			currentScript.field.AddElement(FieldNameFormat(ir), true, true);
			if (!ir.IsComputed)
			{
				currentScript.field.AddElement(FieldDataTypeFormat(ir), false, false);
				currentScript.field.AddElement(FieldIdentityFormat(ir), false, false);
				currentScript.field.AddElement(FieldNullFormat(ir), false, false);
				FieldDefaultFormat(ir, ref currentScript);
				FieldRule(ir, ref currentScript);
			}
			else
				currentScript.field.AddElement(FieldComputedFormat(ir), true, true);
			currentScript.field.AddRowWithComma();
		}

		public void MakeString()
		{
			base.ToString();
		}
		public override string ToString()
		{
			throw new System.Exception("You can't use ToString()");
		}
		private string FieldComputedFormat(DbObjectsDs.FieldsRow f)
		{
			return f.IsComputed ? string.Format(" As {0} ", f.ComputedText) : string.Empty;
		}
		/// <summary>
		/// For example, an nvarchar column of length 50 with a collation gives "[nvarchar] (50)
		/// COLLATE c ". Precision is empty here because the base type is not decimal or numeric.
		/// </summary>
		private string FieldDataTypeFormat(DbObjectsDs.FieldsRow f)
		{
			string s = string.Empty;
			s = string.Format("{0}", QuoteName(f.DataTypeName));
			s += FieldRowGuiIDFormat(f);
			s += FieldLengthFormat(f);
			s += FieldCollateFormat(f);
			s += FieldPrecisionScaleFormat(f);
			return s;

		}

		private string FieldRowGuiIDFormat(DbObjectsDs.FieldsRow f)
		{
			string s = string.Empty;
			if (f.IsRowGuidCol) s = " ROWGUIDCOL";
			if (s.Length != 0) s = s + Space;
			return s;
		}

		private string FieldIdentityFormat(DbObjectsDs.FieldsRow f)
		{
			// For example, IDENTITY(1,1) for seed 1 and increment 1, with NOT FOR REPLICATION
			// appended directly when that flag is set.
			string s = (f.IsIdentity ? string.Format("IDENTITY({0},{1})", f.IdentSeed, f.IdentIncr) + (f.IsIdNotForRepl ? cmdNotForReplication : string.Empty) : string.Empty);
			if (s.Length != 0) s = s + Space;
			return s;
		}

		/// <summary>
		/// A bound rule cannot be part of CREATE TABLE, so it is queued as a separate sp_bindrule
		/// call ended by GO.
		/// </summary>
		private void FieldRule(DbObjectsDs.FieldsRow f, ref CreateTable currentScript)
		{
			if (!f.IsRuleNameNull())
				currentScript.afterCreateForBind.AddCommandTerminator(spBindRule(f.RuleSchema, f.RuleName, f.SchemaName, f.TableName, f.Name));
		}

		public string spBindRule(string RuleSchema, string RuleName, string TableSchema, string TableName, string FieldName)
		{
			// For example, rule dbo.r on column c of table dbo.t gives exec sp_bindrule
			// @rulename='[dbo].[r]',@objname='[dbo].[t].[c]'.
			return string.Format("exec sp_bindrule @rulename='{0}.{1}',@objname='{2}.{3}.{4}'", SqlString.QuoteName(RuleSchema), SqlString.QuoteName(RuleName), SqlString.QuoteName(TableSchema), SqlString.QuoteName(TableName), SqlString.QuoteName(FieldName));
		}

		public string spUnbindRule(string TableSchema, string TableName, string FieldName)
		{
			return string.Format("exec sp_unbindrule @objname='{0}.{1}.{2}'", SqlString.QuoteName(TableSchema), SqlString.QuoteName(TableName), SqlString.QuoteName(FieldName));
		}

		private void FieldDefaultFormat(DbObjectsDs.FieldsRow f, ref CreateTable currentScript)
		{
			// A named default constraint is looked up by schema and name. If none is found,
			// nothing is written.
			if (!f.IsConstrNameNull())
			{
				DbObjectsDs.DefaultCnstRow defCnst;
				defCnst = DatabaseDiffData.DefaultCnst.FindBySchemaNameName(f.ConstrSchema, f.ConstrName);
				if (defCnst != null)
				{
                    // Only a constraint in the column's own schema is written inline. The name is
                    // omitted when it was generated, so that the server generates a new one.
                    if (f.SchemaName == defCnst.SchemaName)
					{
						currentScript.field.AddElement(f.ConstrNameIsGenerated ? string.Format("DEFAULT {0}", defCnst.Definition) : string.Format("CONSTRAINT {0} DEFAULT {1}", f.ConstrName, defCnst.Definition), false, true);
					}
                    else
					{
						// v SQL serveru nemuzou def.constraint patrit k jiné table
						currentScript.afterCreateForBind.AddCommandTerminator(spBindDefault(f.SchemaName, f.TableName, f.ConstrSchema, f.ConstrName, f.Name));
					}
				}

			}
			else if (!f.IsDefConstrNameNull())
			{
				// With no constraint but a bound default object, the column gets an sp_bindefault
				// call after the CREATE.
				currentScript.afterCreateForBind.AddCommandTerminator(spBindDefault(f.SchemaName, f.TableName, f.DefConstrSchema, f.DefConstrName, f.Name));
			}

		}

		public string spBindDefault(string tableSchema, string tableName, string defaultSchema, string defaultName, string fieldName)
		{
			return string.Format("exec sp_bindefault @defname='{0}.{1}',@objname ='{2}.{3}.{4}'", SqlString.QuoteName(defaultSchema), SqlString.QuoteName(defaultName), SqlString.QuoteName(tableSchema), SqlString.QuoteName(tableName), SqlString.QuoteName(fieldName));
		}

		public string spUnbindDefault(string tableSchema, string tableName, string fieldName)
		{
			return string.Format("exec sp_unbindefault '{0}.{1}.{2}'", SqlString.QuoteName(tableSchema), SqlString.QuoteName(tableName), SqlString.QuoteName(fieldName));
		}

		private string FieldNullFormat(DbObjectsDs.FieldsRow f)
		{
			string s = string.Empty;
			s = f.AllowsNull ? ("NULL") : ("NOT NULL");
			if (s.Length != 0) s = s + Space;
			return s;
		}

		private string FieldCollateFormat(DbObjectsDs.FieldsRow f)
		{
			string s = string.Empty;
			// Skipped for the sysname base type and for null or blank collations.
			if (f.BaseTypeName != SysName && !f.IsCollationNull() && f.Collation.Trim().Length != 0) s = string.Format("COLLATE {0} ", f.Collation); //Not for sysname, text, ntext, and image datatypes or user-defined data types.
			return s;
		}

		private string FieldPrecisionScaleFormat(DbObjectsDs.FieldsRow f)
		{
			string s = string.Empty;
			// Only applies when the type is decimal or numeric itself, not a user type based on
			// it. For example, precision 18 and scale 2 give "(18,2) ", and a null scale gives
			// "(18) ".
			if ((f.BaseTypeName.IndexOf("decimal") != -1 || f.BaseTypeName.IndexOf("numeric") != -1)
				&& f.BaseTypeName == f.DataTypeName)//User defined datatype
			{
				s = string.Format("({0}{1})", f.Precision.ToString(), f.IsScaleNull() ? string.Empty : "," + f.Scale.ToString());
			}
			if (s.Length != 0) s += Space;
			return s;
		}

		private string FieldLengthFormat(DbObjectsDs.FieldsRow f)
		{
			string s = string.Empty;
			// A stored length of 0 is written as max. For example, varchar with length 0 gives "
			// (max)". The trailing space is added even when no length is written.
			if (
				(f.BaseTypeName.IndexOf("char") != -1 || f.BaseTypeName.IndexOf("binary") != -1)
				&& f.BaseTypeName == f.DataTypeName)//User defined datatype, for [n]char and [n]binary this length is not shown in MSSQLManager
				s = string.Format(" ({0})", f.Length == 0 ? cmdVarcharMax : f.Length.ToString());

			s += Space;
			return s;
		}

		private string FieldNameFormat(DbObjectsDs.FieldsRow f)
		{
			return QuoteName(f.Name);
		}
	}

	class CreateForeignKey : CreateBase
	{
		private enum ForKey
		{
			Fkey = 0,
			Rkey = 1
		}

		/// <summary>
		/// Generuje string pro vytvoření Foreign klíče
		/// </summary>
		/// <param name="tableName">jméno tabulky</param>
		/// <param name="foreignKeyName">jméno foreign klíče</param>
		public CreateForeignKey(string schema, string tableName, string foreignKeyName, DatabaseDataSets dtObjects,  SqlScriptingOption scrOption)
			: base(schema, tableName, foreignKeyName, dtObjects, scrOption)
		{
		}

		/// <summary>
		/// isOnlyScript forces the CONSTRAINT name to be written even for unnamed keys.
		/// </summary>
		public CreateForeignKey(string schema, string tableName, string foreignKeyName, DatabaseDataSets dtObjects, bool isOnlyScript, SqlScriptingOption scrOption)
			: base(schema, tableName, foreignKeyName, dtObjects, scrOption)
		{
			onlyScript = isOnlyScript;
		}

		public CreateTable sqlScript
		{
			get { return currentScript; }
		}

		private readonly CreateTable currentScript = new CreateTable();
		private readonly bool onlyScript;
		protected DbObjectsDs.ForeignRow ir;

		protected override void SetRows()
		{
			DataRowViews = DatabaseDiffData.GetForeign(Schema, TableName, Name);
		}

		protected override void SetCurrentRow()
		{
			if (DataRowViews.Length != 0)
				ir = (DbObjectsDs.ForeignRow)DataRowViews[CurrentRow].Row;
		}

		/// <summary>
		/// Builds the comma-separated column lists for both sides in key-row order. For example,
		/// pairs a→x and b→y give "[a],[b]" and "[x],[y]". It expects at least one key row; with
		/// none, both entries stay null and the trailing-comma removal throws.
		/// </summary>
		private string[] Keys()
		{
			string[] keys = new string[2];
			DataRowView[] foreignKeys = DatabaseDiffData.GetForeignKeys(Schema, TableName, ir.Name);

			if (foreignKeys.Length > 0)
			{
				DbObjectsDs.ForeignKeyRow foreignKeyRow;
				foreach (DataRowView dataRowView in foreignKeys)
				{
					foreignKeyRow = (DbObjectsDs.ForeignKeyRow)dataRowView.Row;
					keys[(int)ForKey.Fkey] += QuoteName(foreignKeyRow.Fkey) + ",";
					keys[(int)ForKey.Rkey] += QuoteName(foreignKeyRow.Rkey) + ",";
				}
			}
			keys[(int)ForKey.Fkey] = keys[(int)ForKey.Fkey].Remove(keys[(int)ForKey.Fkey].LastIndexOf(","), 1);
			keys[(int)ForKey.Rkey] = keys[(int)ForKey.Rkey].Remove(keys[(int)ForKey.Rkey].LastIndexOf(","), 1);
			return keys;
		}

		protected override void RowScript()
		{
			if (ir == null) return;
            // Each row's text is built in cmd on its own, then handed to currentScript.
            Clear();
            bool alter = this.scrOption.Alter;
            // Drop mode writes "ALTER TABLE [s].[t] DROP CONSTRAINT name" into
            // afterCreateForAlter, followed by GO, and skips the rest.
            if (this.scrOption.Drop)
            {
                AddRow();
                AddRow(string.Format("{0} {1} {2} {3} {4} {5}", cmdAlter, cmdTable, QuoteName(Schema, TableName), cmdDrop, cmdConstraint, Name));
                currentScript.afterCreateForAlter.AddElement(cmd.ToString(), false, false);
                currentScript.afterCreateForAlter.AddCommandTerminator(string.Empty);
                return;
            }
            string[] s = Keys();

            // A disabled or untrusted key, or the Alter or Create option, switches to a standalone
            // ALTER TABLE ... ADD statement. Format slot 4 comes before slot 3, so an untrusted
            // key reads "WITH NOCHECK ADD".
            if (ir.FkeyCnstIsDisabled | ir.FkeyCnstIsNotTrusted | alter | this.scrOption.Create)
            {
                #region alter part
                AddRow(string.Format("{0} {1} {2} {4} {3}", cmdAlter, cmdTable, QuoteName(Schema, TableName), cmdAdd, ir.FkeyCnstIsNotTrusted ? cmdWithNoCheck : string.Empty));
                alter = true;
                #endregion
            }

            // The name is written unless the key is unnamed and scripted inline inside CREATE
            // TABLE.
            if (!ir.NoName || onlyScript || alter)
            {
                AddElement(string.Format("CONSTRAINT {0}", QuoteName(ir.Name)), true, true);
            }

            AddElement(string.Format("{0}", cmdForeign), true, true);
            AddRow();//new line
            AddRowWithTabAndNewLine("(");
            AddRowWithTabAndNewLine(s[(int)ForKey.Fkey]);
            AddRowWithTabAndNewLine(")");
            AddRowWithTabAndNewLine(string.Format("{0} {1}", cmdReferences, QuoteName(ir.RSchema, ir.RTableName)));
            AddRowWithTabAndNewLine("(");
            AddRowWithTabAndNewLine(s[(int)ForKey.Rkey]);
            AddRowWithTabAndNewLine(")");
            // Each cascade clause is emitted only when its flag is set. Otherwise the clause is
            // left out.
            if (ir.FkeyDeleteCascade) AddRowWithTabAndNewLine(string.Format("{0} {1}", cmdOnDelete, ir.FkeyDeleteCascade ? cmdCascade : cmdNoAction));
            if (ir.FkeyUpdateCascade) AddRowWithTabAndNewLine(string.Format("{0} {1}", cmdOnUpdate, ir.FkeyUpdateCascade ? cmdCascade : cmdNoAction));
            if (ir.FkeyCnstIsNotForReplication)
                AddRowWithTabAndNewLine(cmdNotForReplication);
            // Strips the "\r\n" after the last tab row, so that the inline comma or the GO follows
            // the closing text directly.
            RemoveToLastCrLf();
            if (!alter)
            {
                AddRow(",");
            }

            if (alter)
            {
                currentScript.afterCreateForAlter.AddElement(cmd.ToString(), false, false);
                currentScript.afterCreateForAlter.AddCommandTerminator(string.Empty);
                // Follows the ADD with NOCHECK or CHECK CONSTRAINT [name], so that the key's
                // enabled state matches the source row.
                currentScript.afterCreateForAlter.AddRow(string.Format("{0} {1} {2} {3} {4}{5}", cmdAlter, cmdTable, QuoteName(Schema, TableName), ir.FkeyCnstIsDisabled ? cmdNoCheck : cmdCheck, string.Format("CONSTRAINT {0}", QuoteName(ir.Name)), "\r\nGO"));
            }
            else
            {
                // The inline form joins the column definitions in the table body, ending with
                // ",\r\n".
                currentScript.afterField.AddElement(cmd.ToString(), false, false);
            }
		}

		public void MakeString()
		{
			base.ToString();
		}

		public override string ToString()
		{
			throw new System.Exception("You can't use ToString()");
		}

		public override string Script()
		{
			// Calls the base loop directly to get around the throwing override. Because cmd is
			// cleared for each row, the returned text holds only the last key's statement; the
			// full output is in sqlScript.
			return base.ToString();
		}

		protected override string Drop()
		{
			return string.Empty;
		}
	}
}

/*
 * Builds the default catalogue of named SQL comparison settings and looks settings up by name. The
 * constructor creates an empty list and fills it through ResetToDefault. ResetToDefault clears the
 * list, then adds one CompareOption per setting, building them all from a single
 * CompareOptionParams object whose properties are reassigned between Add calls. Values and display
 * flags are stored as text, so GetCompareOptionBoolValue parses the text without regard to case,
 * while GetCompareOptionValue returns it unchanged. Both getters search by exact name and throw
 * ApplicationException when no entry matches. The list is the only state, and its public setter
 * lets callers or serialisation replace it.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using DbDiff.Common.Helper;

namespace DbDiff.Common.Comparer
{
    /// <summary>
    /// Compare option
    /// </summary>
    [DataContract]
    public class SqlCompareOptions
    {
        /// <summary>
        /// Backing store for CompareOptionsList. ResetToDefault and both getters act on whatever
        /// list this holds when they are called, so assigning another list through the property
        /// replaces the defaults completely.
        /// </summary>
        private CompareOptionList _compareOptionsList;

        /// <summary>
        /// Compare option list
        /// </summary>
        [DataMember]
        public CompareOptionList CompareOptionsList
        {
            get
            {
                return _compareOptionsList;
            }
            set
            {
                // The setter does no check. If null is assigned, the next ResetToDefault fails at
                // Clear and the next getter call fails at FindIndex, because both call an instance
                // method on the list.
                _compareOptionsList = value;
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public SqlCompareOptions()
        {
            // The list must exist before ResetToDefault runs, because ResetToDefault begins by
            // calling Clear on it. Swapping these two lines would make the constructor throw on
            // the still-null backing field.
            CompareOptionsList=new CompareOptionList();
            // Every instance built with new therefore starts with the full default catalogue.
            // DataContractSerializer does not run constructors when it deserialises, so a
            // deserialised instance holds only the entries that were serialised.
            ResetToDefault();
        }

        /// <summary>
        /// Reset to default compare options
        /// </summary>
        public void ResetToDefault()
        {
            // Clearing first means a second call restores the defaults instead of adding a
            // duplicate of each entry. Without it, FindIndex would keep returning the older,
            // possibly user-changed, copy of each name.
            CompareOptionsList.Clear();
            // Only the first entry uses an object initializer. Each later block reuses this same
            // tmpopt variable and overwrites its properties before calling Add. A property a block
            // leaves unset keeps the value from the block above, so a new block has to assign
            // every property.
            var tmpopt=new CompareOptionParams
            {
                Name = "IsCompareUnderScored",
                Value = "false",
                CompareOptionType = OptionType.Misc,
                ErrorMsgId = string.Empty,
                TableName = string.Empty,
                ToolTip = string.Empty,
                Label = "Compare object if begin with '_'",
                ErrorMessage = string.Empty,
                ControlledBy = string.Empty,
                Visible = bool.TrueString,
                Reload = bool.TrueString,
                Recompare = bool.TrueString,
                CompareOptionControlType = CompareOptionControlType.CheckBox,
                UserInterfaceType = "General",
                RowNumber = 0
            };
            // IsCompareUnderScored gets RowNumber 0 in the General group. Its Value is lowercase
            // "false", so GetCompareOptionBoolValue("IsCompareUnderScored") returns false after a
            // reset.
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // QueryTimeOut is a text box holding "60". GetCompareOptionValue returns that text
            // unchanged. GetCompareOptionBoolValue("QueryTimeOut") throws, because "60" is neither
            // true nor false in any casing.
            tmpopt.Name = "QueryTimeOut";
            tmpopt.Value = "60";
            tmpopt.CompareOptionType = OptionType.Misc;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = string.Empty;
            tmpopt.ToolTip = string.Empty;
            tmpopt.Label = "Timeout";
            tmpopt.ErrorMessage = string.Empty;
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.TextBox;
            tmpopt.UserInterfaceType = "General";
            tmpopt.RowNumber = 1;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // DebugMode stores bool.TrueString, which is "True". The bool getter lowercases before
            // comparing, so it reads true. Visible, Reload and Recompare are all FalseString, and
            // Label and UserInterfaceType are empty, so this entry carries no display text.
            tmpopt.Name = "DebugMode";
            tmpopt.Value = bool.TrueString;
            tmpopt.CompareOptionType = OptionType.Misc;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = string.Empty;
            tmpopt.ToolTip = string.Empty;
            tmpopt.Label = string.Empty;
            tmpopt.ErrorMessage = string.Empty;
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.FalseString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.FalseString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = string.Empty;
            tmpopt.RowNumber = 2;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // IsShowOnlyDifferent defaults to "true" at RowNumber 3. Visible is TrueString and
            // Reload and Recompare are FalseString, so the entry shows in the General group while
            // its Recompare text reads False.
            tmpopt.Name = "IsShowOnlyDifferent";
            tmpopt.Value = "true";
            tmpopt.CompareOptionType = OptionType.Misc;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = string.Empty;
            tmpopt.ToolTip = string.Empty;
            tmpopt.Label = "Show only different objects";
            tmpopt.ErrorMessage = string.Empty;
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.FalseString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "General";
            tmpopt.RowNumber = 3;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // ObjectName is a text box with an empty starting Value. Read it with
            // GetCompareOptionValue: the bool getter throws on any text other than true or false,
            // in any casing.
            tmpopt.Name = "ObjectName";
            tmpopt.Value = string.Empty;
            tmpopt.CompareOptionType = OptionType.Misc;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = string.Empty;
            tmpopt.ToolTip = "Object name";
            tmpopt.Label = "Object name";
            tmpopt.ErrorMessage = string.Empty;
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.TrueString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.TextBox;
            tmpopt.UserInterfaceType = "General";
            tmpopt.RowNumber = 4;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // CompileMode defaults to "true". Like DebugMode, it has Visible, Reload and Recompare
            // set to FalseString and no Label or UserInterfaceType, so the bool getter returns
            // true for it after a reset.
            tmpopt.Name = "CompileMode";
            tmpopt.Value = "true";
            tmpopt.CompareOptionType = OptionType.Misc;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = string.Empty;
            tmpopt.ToolTip = string.Empty;
            tmpopt.Label = string.Empty;
            tmpopt.ErrorMessage = string.Empty;
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.FalseString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.FalseString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = string.Empty;
            tmpopt.RowNumber = 5;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // IsCaseSensitive defaults to "false". Visible, Reload and Recompare are all
            // TrueString, the same combination as IsCompareUnderScored.
            tmpopt.Name = "IsCaseSensitive";
            tmpopt.Value = "false";
            tmpopt.CompareOptionType = OptionType.Misc;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = string.Empty;
            tmpopt.ToolTip = string.Empty;
            tmpopt.Label = "Case sensitive";
            tmpopt.ErrorMessage = string.Empty;
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.TrueString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "General";
            tmpopt.RowNumber = 6;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // IsIgnoreOptions at RowNumber 7 defaults to "false", with Visible, Reload and
            // Recompare all TrueString. A bool lookup after a reset returns false.
            tmpopt.Name = "IsIgnoreOptions";
            tmpopt.Value = "false";
            tmpopt.CompareOptionType = OptionType.Misc;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = string.Empty;
            tmpopt.ToolTip = string.Empty;
            tmpopt.Label = "Ignore all compare option";
            tmpopt.ErrorMessage = string.Empty;
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.TrueString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "General";
            tmpopt.RowNumber = 7;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // IsCompareEmail defaults to "false". Reload is FalseString and Recompare is
            // TrueString, the same flag pair as QueryTimeOut. The ToolTip and Label carry
            // identical text.
            tmpopt.Name = "IsCompareEmail";
            tmpopt.Value = "false";
            tmpopt.CompareOptionType = OptionType.Misc;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = string.Empty;
            tmpopt.ToolTip = "Compare email addr. in sp,view etc";
            tmpopt.Label = "Compare email addr. in sp,view etc";
            tmpopt.ErrorMessage = string.Empty;
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "General";
            tmpopt.RowNumber = 8;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // SchemaName is the last Misc entry. It is a text box with an empty starting Value,
            // and it is the first entry so far with a non-empty TableName.
            tmpopt.Name = "SchemaName";
            tmpopt.Value = string.Empty;
            tmpopt.CompareOptionType = OptionType.Misc;
            tmpopt.ErrorMsgId = string.Empty;
            // The concatenation joins sixteen object-kind names with '@', with no separator before
            // the first or after the last. Compared with the list on the Name entry at RowNumber
            // 138, it adds Table and leaves out Database, Server and User.
            tmpopt.TableName = "Check@" +
                "Default@" +
                "DefaultCnst@" +
                "Details@" +
                "Fields@" +
                "Foreign@" +
                "ForeignKey@" +
                "Function@" +
                "Index@" +
                "IndexKey@" +
                "Procedure@" +
                "Rule@" +
                "Table@" +
                "Trigger@" +
                "UDT@" +
                "View";
            tmpopt.ToolTip = string.Empty;
            tmpopt.Label = "Schema name";
            tmpopt.ErrorMessage = "Schema name";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.TrueString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.TextBox;
            tmpopt.UserInterfaceType = "General";
            tmpopt.RowNumber = 9;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // GeneratedName is the first DatabaseObjectOptions entry. It is hidden, its Value is
            // "false", and its ErrorMessage is also the literal text "false" rather than a phrase.
            tmpopt.Name = "GeneratedName";
            tmpopt.Value = "false";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            // Joins three kinds into "Check@Foreign@Index", the same string the NoName entry
            // builds at RowNumber 25.
            tmpopt.TableName = "Check@" +
                "Foreign@" +
                "Index";
            tmpopt.ToolTip = string.Empty;
            tmpopt.Label = string.Empty;
            tmpopt.ErrorMessage = "false";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.FalseString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Table - field";
            tmpopt.RowNumber = 10;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // Precision defaults to "true" and is visible. Its TableName concatenates to
            // "Fields@UDT", the same text RuleName later writes as one literal. ErrorMessage ends
            // in a trailing space that Label does not have.
            tmpopt.Name = "Precision";
            tmpopt.Value = "true";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Fields@" +
                "UDT";
            tmpopt.ToolTip = "Precision";
            tmpopt.Label = "Precision";
            tmpopt.ErrorMessage = "Precision ";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Table - field";
            tmpopt.RowNumber = 11;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // ConstrName defaults to "false". ConstrNameIsGenerated and ConstrSchema name it in
            // ControlledBy. Renaming this entry would leave both of those strings pointing at a
            // name no entry has.
            tmpopt.Name = "ConstrName";
            tmpopt.Value = "false";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Fields";
            tmpopt.ToolTip = string.Empty;
            tmpopt.Label = "Constraint name";
            tmpopt.ErrorMessage = "Constraint name";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Table - field";
            tmpopt.RowNumber = 12;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // DataTypeName is hidden and its Label is empty, but its Value is "true" and Recompare
            // is TrueString. ErrorMessage "Data type" is its only descriptive text.
            tmpopt.Name = "DataTypeName";
            tmpopt.Value = "true";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Fields";
            tmpopt.ToolTip = string.Empty;
            tmpopt.Label = string.Empty;
            tmpopt.ErrorMessage = "Data type";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.FalseString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Table - field";
            tmpopt.RowNumber = 13;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // IsAnsiWarningsEnabled is the first entry with TableName "Database" and
            // UserInterfaceType "Database". It defaults to "true", and its ToolTip is longer than
            // its Label and ErrorMessage.
            tmpopt.Name = "IsAnsiWarningsEnabled";
            tmpopt.Value = "true";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Database";
            tmpopt.ToolTip = "Error or warning messages are issued when standard error conditions occur.";
            tmpopt.Label = "Ansi warning enabled";
            tmpopt.ErrorMessage = "Ansi warning enabled";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Database";
            tmpopt.RowNumber = 14;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // DataBaseLevel is a check box with Value "true". Its ToolTip and ErrorMessage list
            // levels, but the entry itself holds only the check-box text, so the bool getter
            // returns true for it.
            tmpopt.Name = "DataBaseLevel";
            tmpopt.Value = "true";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Database";
            tmpopt.ToolTip = "Compatibility level (60,65,70,80)";
            tmpopt.Label = "Compatibility level ";
            tmpopt.ErrorMessage = "Compatibility level (60,65,70,80)";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Database";
            tmpopt.RowNumber = 15;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // CompareCheck has an empty TableName, the General group, and Visible, Reload and
            // Recompare all TrueString. CompareTable and CompareDatabase use the same setup. Its
            // Value "true" makes the bool getter return true.
            tmpopt.Name = "CompareCheck";
            tmpopt.Value = "true";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = string.Empty;
            tmpopt.ToolTip = string.Empty;
            tmpopt.Label = "Check constraints";
            tmpopt.ErrorMessage = string.Empty;
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.TrueString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "General";
            tmpopt.RowNumber = 16;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // IsConstraint is hidden, scoped to Index, and defaults to "true" with Recompare
            // TrueString. Its ToolTip, Label and ErrorMessage are all filled in even though
            // Visible is FalseString.
            tmpopt.Name = "IsConstraint";
            tmpopt.Value = "true";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Index";
            tmpopt.ToolTip = "Index is constraint";
            tmpopt.Label = "Constraint";
            tmpopt.ErrorMessage = "Constraint";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.FalseString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Index";
            tmpopt.RowNumber = 17;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // FkeyCnstIsColumn is hidden, scoped to Foreign, and defaults to "false". Only its
            // ErrorMessage carries text, because ToolTip and Label are empty.
            tmpopt.Name = "FkeyCnstIsColumn";
            tmpopt.Value = "false";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Foreign";
            tmpopt.ToolTip = string.Empty;
            tmpopt.Label = string.Empty;
            tmpopt.ErrorMessage = "Column constraint";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.FalseString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Constraints/Foreign";
            tmpopt.RowNumber = 18;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // Text is scoped to Details and hidden, with Reload and Recompare FalseString and no
            // ErrorMessage. ObjectType at RowNumber 92 is set up the same way apart from its name.
            tmpopt.Name = "Text";
            tmpopt.Value = "false";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Details";
            tmpopt.ToolTip = string.Empty;
            tmpopt.Label = string.Empty;
            tmpopt.ErrorMessage = string.Empty;
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.FalseString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = string.Empty;
            tmpopt.RowNumber = 19;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // FkeyCnstIsDisabled is visible in the Constraints/Foreign group and defaults to
            // "true". Lookups must pass this Name exactly, because FindIndex matches names with
            // case-sensitive equality.
            tmpopt.Name = "FkeyCnstIsDisabled";
            tmpopt.Value = "true";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Foreign";
            tmpopt.ToolTip = "Foreing key is disabled";
            tmpopt.Label = "Foreing key disabled";
            tmpopt.ErrorMessage = "Foreing key disabled";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Constraints/Foreign";
            tmpopt.RowNumber = 20;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // IsPadIndex is visible in the Index group and defaults to "false", so a bool lookup
            // after a reset returns false.
            tmpopt.Name = "IsPadIndex";
            tmpopt.Value = "false";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Index";
            tmpopt.ToolTip = "Pad index";
            tmpopt.Label = "Pad index";
            tmpopt.ErrorMessage = "Pad index";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Index";
            tmpopt.RowNumber = 21;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // IdentSeed is hidden, scoped to Fields, and defaults to "false". It is one of four
            // entries whose ControlledBy names IsCompareIdentSeed.
            tmpopt.Name = "IdentSeed";
            tmpopt.Value = "false";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Fields";
            tmpopt.ToolTip = string.Empty;
            tmpopt.Label = string.Empty;
            tmpopt.ErrorMessage = "Ident seed";
            // ControlledBy holds another entry's Name as text. IsCompareIdentSeed is added further
            // down at RowNumber 99, so only this name string connects the two.
            tmpopt.ControlledBy = "IsCompareIdentSeed";
            tmpopt.Visible = bool.FalseString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Table - field";
            tmpopt.RowNumber = 22;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // IsFulltextEnabled is a visible Database-group check box that defaults to "true",
            // with Reload FalseString and Recompare TrueString.
            tmpopt.Name = "IsFulltextEnabled";
            tmpopt.Value = "true";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Database";
            tmpopt.ToolTip = "Database is full-text enabled.";
            tmpopt.Label = "Full text enabled";
            tmpopt.ErrorMessage = "Full text enabled";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Database";
            tmpopt.RowNumber = 23;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // CompareTable has an empty TableName, the General group, and Visible, Reload and
            // Recompare all TrueString. This is the setup the other Compare-prefixed object-type
            // switches share.
            tmpopt.Name = "CompareTable";
            tmpopt.Value = "true";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = string.Empty;
            tmpopt.ToolTip = string.Empty;
            tmpopt.Label = "Tables";
            tmpopt.ErrorMessage = string.Empty;
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.TrueString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "General";
            tmpopt.RowNumber = 24;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // NoName defaults to "true" and is the only entry placed in the plain "Constraints"
            // group. Its TableName concatenates to the same three kinds as GeneratedName.
            tmpopt.Name = "NoName";
            tmpopt.Value = "true";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Check@" +
                "Foreign@" +
                "Index";
            tmpopt.ToolTip = "Constraint name is generated";
            tmpopt.Label = "Name is generated";
            tmpopt.ErrorMessage = "No name";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Constraints";
            tmpopt.RowNumber = 25;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // The entry named TableName is hidden and defaults to "false". Its Name is the same
            // text as the property name TableName, but the getters match only on Name.
            tmpopt.Name = "TableName";
            tmpopt.Value = "false";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            // Joins seven kinds: Check, Fields, Foreign, ForeignKey, Index, IndexKey and Table,
            // with '@' between each pair.
            tmpopt.TableName = "Check@" +
                "Fields@" +
                "Foreign@" +
                "ForeignKey@" +
                "Index@" +
                "IndexKey@" +
                "Table";
            tmpopt.ToolTip = string.Empty;
            tmpopt.Label = string.Empty;
            tmpopt.ErrorMessage = "Table name";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.FalseString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Table - field";
            tmpopt.RowNumber = 26;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // NoRecompute is a visible Index-group check box that defaults to "false". Its ToolTip
            // is longer than its Label and ErrorMessage.
            tmpopt.Name = "NoRecompute";
            tmpopt.Value = "false";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Index";
            tmpopt.ToolTip = "Automatic data-distribution statistics update is performed or not performed.";
            tmpopt.Label = "No recompute";
            tmpopt.ErrorMessage = "No recompute";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Index";
            tmpopt.RowNumber = 27;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // IsAnsiPaddingEnabled is a visible Database-group entry that defaults to "true".
            // GetCompareOptionBoolValue returns true for it after a reset.
            tmpopt.Name = "IsAnsiPaddingEnabled";
            tmpopt.Value = "true";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Database";
            tmpopt.ToolTip = "Strings are padded to the same length before comparison or insert";
            tmpopt.Label = "Ansi padding enabled";
            tmpopt.ErrorMessage = "Ansi padding enabled";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Database";
            tmpopt.RowNumber = 28;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // IsLastDeleteTrigger is scoped to Trigger and placed in the "Procedure, view,
            // function, trigger" group. It defaults to "true" with Reload FalseString.
            tmpopt.Name = "IsLastDeleteTrigger";
            tmpopt.Value = "true";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Trigger";
            tmpopt.ToolTip = "Last delete trigger";
            tmpopt.Label = "Last delete trigger";
            tmpopt.ErrorMessage = "Last delete trigger";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Procedure, view, function, trigger";
            tmpopt.RowNumber = 29;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // DefaultName is hidden in the UDT group and defaults to "true". ErrorMessage "Default
            // name" is its only text.
            tmpopt.Name = "DefaultName";
            tmpopt.Value = "true";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "UDT";
            tmpopt.ToolTip = string.Empty;
            tmpopt.Label = string.Empty;
            tmpopt.ErrorMessage = "Default name";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.FalseString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "UDT";
            tmpopt.RowNumber = 30;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // IsIdNotForRepl defaults to "false" and is visible. The other entries controlled by
            // IsCompareIdentSeed (IdentSeed, IdentIncr and IsIdentity) are hidden.
            tmpopt.Name = "IsIdNotForRepl";
            tmpopt.Value = "false";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Fields";
            tmpopt.ToolTip = "Id not for replication";
            tmpopt.Label = "Id not for replication";
            tmpopt.ErrorMessage = "Id not for replication";
            tmpopt.ControlledBy = "IsCompareIdentSeed";
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Table - field";
            tmpopt.RowNumber = 31;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // IsLastUpdateTrigger follows the same Trigger-scoped setup as IsLastDeleteTrigger:
            // Value "true", visible, Reload FalseString and Recompare TrueString.
            tmpopt.Name = "IsLastUpdateTrigger";
            tmpopt.Value = "true";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Trigger";
            tmpopt.ToolTip = "Last update trigger";
            tmpopt.Label = "Last update trigger";
            tmpopt.ErrorMessage = "Last update trigger";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Procedure, view, function, trigger";
            tmpopt.RowNumber = 32;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // IsArithmeticAbortEnabled is a visible Database-group entry that defaults to "true".
            // Its ToolTip text is stored only for display.
            tmpopt.Name = "IsArithmeticAbortEnabled";
            tmpopt.Value = "true";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Database";
            tmpopt.ToolTip = "Queries are terminated when an overflow or divide-by-zero error occurs during query execution.";
            tmpopt.Label = "Arithmetic abort enabled";
            tmpopt.ErrorMessage = "Arithmetic abort enabled";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Database";
            tmpopt.RowNumber = 33;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // IsFirstInsertTrigger is Trigger-scoped, visible, and defaults to "true".
            // GetCompareOptionBoolValue returns true for it after a reset.
            tmpopt.Name = "IsFirstInsertTrigger";
            tmpopt.Value = "true";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Trigger";
            tmpopt.ToolTip = "First insert trigger";
            tmpopt.Label = "First insert trigger";
            tmpopt.ErrorMessage = "First insert trigger";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Procedure, view, function, trigger";
            tmpopt.RowNumber = 34;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // DatabaseVersion is a visible Database-group check box with Value "true", so the bool
            // getter returns true for it after a reset.
            tmpopt.Name = "DatabaseVersion";
            tmpopt.Value = "true";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Database";
            tmpopt.ToolTip = "Database internal version";
            tmpopt.Label = "Internal version";
            tmpopt.ErrorMessage = "Internal version";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Database";
            tmpopt.RowNumber = 35;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // IsAutoShrink is a visible Database-group entry that defaults to "true", with Reload
            // FalseString and Recompare TrueString.
            tmpopt.Name = "IsAutoShrink";
            tmpopt.Value = "true";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Database";
            tmpopt.ToolTip = "Database files are candidates for automatic periodic shrinking.";
            tmpopt.Label = "Auto shrink";
            tmpopt.ErrorMessage = "Auto shrink";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Database";
            tmpopt.RowNumber = 36;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // The entry named Id is scoped to Check and hidden. It defaults to "false", and its
            // ErrorMessage is the literal "false".
            tmpopt.Name = "Id";
            tmpopt.Value = "false";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Check";
            tmpopt.ToolTip = string.Empty;
            tmpopt.Label = string.Empty;
            tmpopt.ErrorMessage = "false";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.FalseString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Constraints/Check";
            tmpopt.RowNumber = 37;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // AllowsNull is visible in the Table - field group and defaults to "true". AllowNulls,
            // one letter shorter, names it in ControlledBy, so a lookup that uses the wrong
            // spelling throws.
            tmpopt.Name = "AllowsNull";
            tmpopt.Value = "true";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Fields";
            tmpopt.ToolTip = "Field is allow null";
            tmpopt.Label = "Allow null";
            tmpopt.ErrorMessage = "Allows Null";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Table - field";
            tmpopt.RowNumber = 38;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // IsRecursiveTriggersEnabled is a visible Database-group check box defaulting to
            // "true". The bool getter returns true for it after a reset.
            tmpopt.Name = "IsRecursiveTriggersEnabled";
            tmpopt.Value = "true";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Database";
            tmpopt.ToolTip = "Recursive firing of triggers is enabled.";
            tmpopt.Label = "Recursive trigger";
            tmpopt.ErrorMessage = "Recursive trigger";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Database";
            tmpopt.RowNumber = 39;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // RTableName is hidden in Constraints/Foreign and defaults to "true". ErrorMessage
            // "Reference table" is its only text.
            tmpopt.Name = "RTableName";
            tmpopt.Value = "true";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Foreign";
            tmpopt.ToolTip = string.Empty;
            tmpopt.Label = string.Empty;
            tmpopt.ErrorMessage = "Reference table";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.FalseString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Constraints/Foreign";
            tmpopt.RowNumber = 40;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // IsRowGuidCol is hidden, scoped to Fields, and defaults to "true", with Recompare
            // TrueString.
            tmpopt.Name = "IsRowGuidCol";
            tmpopt.Value = "true";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Fields";
            tmpopt.ToolTip = string.Empty;
            tmpopt.Label = string.Empty;
            tmpopt.ErrorMessage = "Row GUID";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.FalseString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Table - field";
            tmpopt.RowNumber = 41;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // CnsIsDisabled is visible in Constraints/Check and defaults to "true". Its Label and
            // ErrorMessage use different wording for the same setting.
            tmpopt.Name = "CnsIsDisabled";
            tmpopt.Value = "true";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Check";
            tmpopt.ToolTip = "Check constraint is disable";
            tmpopt.Label = "Constraint disabled";
            tmpopt.ErrorMessage = "Disabled constraint";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Constraints/Check";
            tmpopt.RowNumber = 42;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // IsMergePublished is a visible Database-group entry that defaults to "true", with
            // Reload FalseString and Recompare TrueString.
            tmpopt.Name = "IsMergePublished";
            tmpopt.Value = "true";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Database";
            tmpopt.ToolTip = "The tables of a database can be published for replication, if replication is installed.";
            tmpopt.Label = "Merge published";
            tmpopt.ErrorMessage = "Merge published";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Database";
            tmpopt.RowNumber = 43;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // Updateability is a visible Database-group entry that defaults to "true". Its
            // ErrorMessage repeats the ToolTip text, while its Label is worded differently.
            tmpopt.Name = "Updateability";
            tmpopt.Value = "true";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Database";
            tmpopt.ToolTip = "Indicates whether data can be modified.";
            tmpopt.Label = "Database read only";
            tmpopt.ErrorMessage = "Indicates whether data can be modified.";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Database";
            tmpopt.RowNumber = 44;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // IsComputedText has an empty TableName, sits in the General group, and defaults to
            // "true". IsComputed at RowNumber 146 names it in ControlledBy.
            tmpopt.Name = "IsComputedText";
            tmpopt.Value = "true";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = string.Empty;
            tmpopt.ToolTip = string.Empty;
            tmpopt.Label = "Computed text";
            tmpopt.ErrorMessage = "computed text ";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "General";
            tmpopt.RowNumber = 45;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // UsesDatabaseCollation is a hidden text box scoped to Check with an empty starting
            // Value. Visible, Reload and Recompare are all FalseString, and a bool lookup on it
            // throws.
            tmpopt.Name = "UsesDatabaseCollation";
            tmpopt.Value = string.Empty;
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Check";
            tmpopt.ToolTip = string.Empty;
            tmpopt.Label = string.Empty;
            tmpopt.ErrorMessage = "Uses database collation";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.FalseString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.FalseString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.TextBox;
            tmpopt.UserInterfaceType = string.Empty;
            tmpopt.RowNumber = 46;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // IsAutoCreateStatistics is a visible Database-group check box defaulting to "true",
            // so a bool lookup returns true after a reset.
            tmpopt.Name = "IsAutoCreateStatistics";
            tmpopt.Value = "true";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Database";
            tmpopt.ToolTip = "Existing statistics are automatically updated when the statistics become out-of-date because the data in the tables has changed.";
            tmpopt.Label = "Auto create statistic";
            tmpopt.ErrorMessage = "Auto create statistic";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Database";
            tmpopt.RowNumber = 47;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // TextFileGroup is visible but its Label is empty, so ErrorMessage "Text file group"
            // is its only text. It defaults to "false" and is scoped to Table.
            tmpopt.Name = "TextFileGroup";
            tmpopt.Value = "false";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Table";
            tmpopt.ToolTip = string.Empty;
            tmpopt.Label = string.Empty;
            tmpopt.ErrorMessage = "Text file group";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Table - field";
            tmpopt.RowNumber = 48;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // TableIsPinned is a visible Table-scoped check box that defaults to "false", so the
            // bool getter returns false for it after a reset.
            tmpopt.Name = "TableIsPinned";
            tmpopt.Value = "false";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Table";
            tmpopt.ToolTip = "Table is pinned";
            tmpopt.Label = "Pinned";
            tmpopt.ErrorMessage = "Pinned";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Table - field";
            tmpopt.RowNumber = 49;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // TableFullTextBackgroundUpdateIndexOn is visible, scoped to Table, and defaults to
            // "false". The getters match its long Name only when it is passed exactly as written.
            tmpopt.Name = "TableFullTextBackgroundUpdateIndexOn";
            tmpopt.Value = "false";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Table";
            tmpopt.ToolTip = "Fulltext update";
            tmpopt.Label = "Fulltext update";
            tmpopt.ErrorMessage = "Fulltext update";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Table - field";
            tmpopt.RowNumber = 50;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // IsIntegratedSecurityOnly is the first entry scoped to Server and placed in the
            // Server group. It defaults to "true".
            tmpopt.Name = "IsIntegratedSecurityOnly";
            tmpopt.Value = "true";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Server";
            tmpopt.ToolTip = "Windows authentication only";
            tmpopt.Label = "Windows authentication only";
            tmpopt.ErrorMessage = "Windows authentication only";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Server";
            tmpopt.RowNumber = 51;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // IdxCnstIsDisabled is a visible Index-group entry that defaults to "true". Its
            // ErrorMessage is shorter than its Label and ToolTip.
            tmpopt.Name = "IdxCnstIsDisabled";
            tmpopt.Value = "true";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Index";
            tmpopt.ToolTip = "Unique/Primary key disabled";
            tmpopt.Label = "Unique/Primary key disabled";
            tmpopt.ErrorMessage = "Unique/Primary disabled";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Index";
            tmpopt.RowNumber = 52;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // IsRowLockAllowed is a visible Index-group check box that defaults to "false", so the
            // bool getter returns false for it after a reset.
            tmpopt.Name = "IsRowLockAllowed";
            tmpopt.Value = "false";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Index";
            tmpopt.ToolTip = "Row lock allowed";
            tmpopt.Label = "Row lock allowed";
            tmpopt.ErrorMessage = "Row lock allowed";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Index";
            tmpopt.RowNumber = 53;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // IsIndexable is visible, scoped to Fields, and defaults to "false". Its ToolTip,
            // Label and ErrorMessage hold identical text.
            tmpopt.Name = "IsIndexable";
            tmpopt.Value = "false";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Fields";
            tmpopt.ToolTip = "Is Indexable";
            tmpopt.Label = "Is Indexable";
            tmpopt.ErrorMessage = "Is Indexable";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Table - field";
            tmpopt.RowNumber = 54;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // IsSubscribed is a visible Database-group entry that defaults to "false", with Reload
            // FalseString and Recompare TrueString.
            tmpopt.Name = "IsSubscribed";
            tmpopt.Value = "false";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Database";
            tmpopt.ToolTip = "Database can be subscribed for publication.";
            tmpopt.Label = "Subscribed";
            tmpopt.ErrorMessage = "Subscribed";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Database";
            tmpopt.RowNumber = 55;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // ColId is visible in the Table - field group and defaults to "false". A bool lookup
            // after a reset returns false.
            tmpopt.Name = "ColId";
            tmpopt.Value = "false";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Fields";
            tmpopt.ToolTip = "Column orders in fields";
            tmpopt.Label = "Column order";
            tmpopt.ErrorMessage = "Col order";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Table - field";
            tmpopt.RowNumber = 56;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // RuleName defaults to "true". Its TableName is written as the single literal
            // "Fields@UDT", which is the same text Precision, Scale, Length and RuleSchema produce
            // by concatenation.
            tmpopt.Name = "RuleName";
            tmpopt.Value = "true";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Fields@UDT";
            tmpopt.ToolTip = "Rule name";
            tmpopt.Label = "Rule name";
            tmpopt.ErrorMessage = "Rule name";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Table - field";
            tmpopt.RowNumber = 57;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // IsNumericRoundAbortEnabled is a visible Database-group check box defaulting to
            // "true", so the bool getter returns true for it.
            tmpopt.Name = "IsNumericRoundAbortEnabled";
            tmpopt.Value = "true";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Database";
            tmpopt.ToolTip = "Errors are generated when loss of precision occurs in expressions.";
            tmpopt.Label = "Numeric round abort";
            tmpopt.ErrorMessage = "Numeric round abort";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Database";
            tmpopt.RowNumber = 58;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // IgnoreDupKey is a visible Index-group entry that defaults to "true". Its long
            // ToolTip is display text only, and its ErrorMessage differs from its Label only in
            // capitalisation.
            tmpopt.Name = "IgnoreDupKey";
            tmpopt.Value = "true";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Index";
            tmpopt.ToolTip = "If IGNORE_DUP_KEY was not specified for the unique clustered index, SQL Server issues an error message and rolls back the entire INSERT statement.";
            tmpopt.Label = "Ignore duplicate key";
            tmpopt.ErrorMessage = "Ignore Duplicate Key";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Index";
            tmpopt.RowNumber = 59;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // HasDbAccess is a visible Database-group check box defaulting to "true", with Reload
            // FalseString and Recompare TrueString.
            tmpopt.Name = "HasDbAccess";
            tmpopt.Value = "true";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Database";
            tmpopt.ToolTip = "Returns information about whether the user has access to the specified database";
            tmpopt.Label = "Has db access";
            tmpopt.ErrorMessage = "Has Db Access";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Database";
            tmpopt.RowNumber = 60;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // IsSyncWithBackup is scoped to Server and defaults to "false". Its ToolTip, Label and
            // ErrorMessage are identical.
            tmpopt.Name = "IsSyncWithBackup";
            tmpopt.Value = "false";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Server";
            tmpopt.ToolTip = "Any database replicated";
            tmpopt.Label = "Any database replicated";
            tmpopt.ErrorMessage = "Any database replicated";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Server";
            tmpopt.RowNumber = 61;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // TableTextInRowLimit is visible, scoped to Table, and defaults to "false", so a bool
            // lookup returns false after a reset.
            tmpopt.Name = "TableTextInRowLimit";
            tmpopt.Value = "false";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Table";
            tmpopt.ToolTip = "Text row limit";
            tmpopt.Label = "Text row limit";
            tmpopt.ErrorMessage = "Text row limit";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Table - field";
            tmpopt.RowNumber = 62;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // IsSqlUser is the first entry scoped to User and placed in the Users group. It is
            // visible and defaults to "true".
            tmpopt.Name = "IsSqlUser";
            tmpopt.Value = "true";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "User";
            tmpopt.ToolTip = "Sql user";
            tmpopt.Label = "Sql user";
            tmpopt.ErrorMessage = "Sql user";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Users";
            tmpopt.RowNumber = 63;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // IsAutoClose is a visible Database-group entry that defaults to "true".
            // GetCompareOptionBoolValue returns true for it after a reset.
            tmpopt.Name = "IsAutoClose";
            tmpopt.Value = "true";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Database";
            tmpopt.ToolTip = "Database shuts down cleanly and frees resources after the last user exits.";
            tmpopt.Label = "Database auto close";
            tmpopt.ErrorMessage = "Database auto close";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Database";
            tmpopt.RowNumber = 64;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // KeyNo is hidden and defaults to "true". Its ErrorMessage carries a trailing space,
            // and it is placed in the Index group even though its TableName includes ForeignKey.
            tmpopt.Name = "KeyNo";
            tmpopt.Value = "true";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            // Concatenates to "ForeignKey@IndexKey": two kinds with one separator.
            tmpopt.TableName = "ForeignKey@" +
                "IndexKey";
            tmpopt.ToolTip = string.Empty;
            tmpopt.Label = string.Empty;
            tmpopt.ErrorMessage = "KeyNo ";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.FalseString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Index";
            tmpopt.RowNumber = 65;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // IndId is hidden and defaults to "false", with an ErrorMessage of the literal
            // "false".
            tmpopt.Name = "IndId";
            tmpopt.Value = "false";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            // Concatenates to "Index@IndexKey".
            tmpopt.TableName = "Index@" +
                "IndexKey";
            tmpopt.ToolTip = string.Empty;
            tmpopt.Label = string.Empty;
            tmpopt.ErrorMessage = "false";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.FalseString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Index";
            tmpopt.RowNumber = 66;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // The entry named Server is hidden in the Server group and defaults to "false".
            // GetCompareOptionValue("Server") returns "false" after a reset.
            tmpopt.Name = "Server";
            tmpopt.Value = "false";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            // Concatenates to "Database@Server", so this entry covers both kinds.
            tmpopt.TableName = "Database@" +
                "Server";
            tmpopt.ToolTip = string.Empty;
            tmpopt.Label = string.Empty;
            tmpopt.ErrorMessage = "false";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.FalseString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Server";
            tmpopt.RowNumber = 67;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // IsFullTextInstalled is a visible Server-group entry that defaults to "true". Its
            // ToolTip, Label and ErrorMessage hold the same text.
            tmpopt.Name = "IsFullTextInstalled";
            tmpopt.Value = "true";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Server";
            tmpopt.ToolTip = "Fulltext installed";
            tmpopt.Label = "Fulltext installed";
            tmpopt.ErrorMessage = "Fulltext installed";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Server";
            tmpopt.RowNumber = 68;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // DefConstrName is visible in the Table - field group and defaults to "false". Its
            // ToolTip text is display-only.
            tmpopt.Name = "DefConstrName";
            tmpopt.Value = "false";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Fields";
            tmpopt.ToolTip = "Default constraint name compare if checked  (not recommended)";
            tmpopt.Label = "Default constraint name";
            tmpopt.ErrorMessage = "Default constraint name";
            // Names IsCompareDefault, which is added later at RowNumber 139. DefConstrSchema names
            // the same entry.
            tmpopt.ControlledBy = "IsCompareDefault";
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Table - field";
            tmpopt.RowNumber = 69;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // IndexFillFactor is a visible Index-group check box that defaults to "false", so the
            // bool getter returns false for it after a reset.
            tmpopt.Name = "IndexFillFactor";
            tmpopt.Value = "false";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Index";
            tmpopt.ToolTip = "Index fill factor";
            tmpopt.Label = "Fillfactor";
            tmpopt.ErrorMessage = "Index fill factor";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Index";
            tmpopt.RowNumber = 70;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // IsFirstUpdateTrigger uses the same Trigger-scoped setup as the other first and last
            // trigger entries: Value "true", Visible TrueString and Reload FalseString.
            tmpopt.Name = "IsFirstUpdateTrigger";
            tmpopt.Value = "true";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Trigger";
            tmpopt.ToolTip = "First update trigger";
            tmpopt.Label = "First update trigger";
            tmpopt.ErrorMessage = "First update trigger";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Procedure, view, function, trigger";
            tmpopt.RowNumber = 71;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // FkeyCnstIsNotTrusted is visible in Constraints/Foreign and defaults to "true". Its
            // ErrorMessage is a full sentence, unlike its short Label.
            tmpopt.Name = "FkeyCnstIsNotTrusted";
            tmpopt.Value = "true";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Foreign";
            tmpopt.ToolTip = "Fkey was enabled without checking existing rows, so constraint may not hold for all rows";
            tmpopt.Label = "Fkey not trusted";
            tmpopt.ErrorMessage = "Fkey was enabled without checking existing rows.";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Constraints/Foreign";
            tmpopt.RowNumber = 72;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // IndexFileGroup is a visible Index-group entry that defaults to "false", with Reload
            // FalseString and Recompare TrueString.
            tmpopt.Name = "IndexFileGroup";
            tmpopt.Value = "false";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Index";
            tmpopt.ToolTip = "Index in filegroup";
            tmpopt.Label = "Filegroup";
            tmpopt.ErrorMessage = "Filegroup";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Index";
            tmpopt.RowNumber = 73;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // CnsIsNotTrusted is visible in Constraints/Check and defaults to "true". It mirrors
            // FkeyCnstIsNotTrusted for Check-scoped entries.
            tmpopt.Name = "CnsIsNotTrusted";
            tmpopt.Value = "true";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Check";
            tmpopt.ToolTip = "Constraint was enabled without checking existing rows, (constraint may not hold for all rows)";
            tmpopt.Label = "Constraint not trusted";
            tmpopt.ErrorMessage = "Constraint was enabled without checking existing rows.";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Constraints/Check";
            tmpopt.RowNumber = 74;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // ExecIsDeleteTrigger is hidden, with Visible, Reload and Recompare all FalseString,
            // and defaults to "false". ExecIsUpdateTrigger and ExecIsInsertTrigger are set up the
            // same way.
            tmpopt.Name = "ExecIsDeleteTrigger";
            tmpopt.Value = "false";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Trigger";
            tmpopt.ToolTip = string.Empty;
            tmpopt.Label = string.Empty;
            tmpopt.ErrorMessage = "false";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.FalseString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.FalseString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Procedure, view, function, trigger";
            tmpopt.RowNumber = 75;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // ExecIsUpdateTrigger copies the ExecIsDeleteTrigger setup apart from its Name and
            // RowNumber, so a bool lookup returns false.
            tmpopt.Name = "ExecIsUpdateTrigger";
            tmpopt.Value = "false";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Trigger";
            tmpopt.ToolTip = string.Empty;
            tmpopt.Label = string.Empty;
            tmpopt.ErrorMessage = "false";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.FalseString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.FalseString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Procedure, view, function, trigger";
            tmpopt.RowNumber = 76;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // IsUnique is a visible Index-group entry that defaults to "true". Its ErrorMessage
            // "Unique" is shorter than its Label.
            tmpopt.Name = "IsUnique";
            tmpopt.Value = "true";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Index";
            tmpopt.ToolTip = "Index is unique";
            tmpopt.Label = "Index is unique";
            tmpopt.ErrorMessage = "Unique";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Index";
            tmpopt.RowNumber = 77;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // TableHasCheckCnst is hidden, scoped to Table, defaults to "false", and has
            // ErrorMessage "false". TableHasPrimaryKey, TableHasIndex, TableHasUniqueCnst and
            // TableHasForeignKey are built the same way.
            tmpopt.Name = "TableHasCheckCnst";
            tmpopt.Value = "false";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Table";
            tmpopt.ToolTip = string.Empty;
            tmpopt.Label = string.Empty;
            tmpopt.ErrorMessage = "false";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.FalseString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Table - field";
            tmpopt.RowNumber = 78;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // IsFirstDeleteTrigger completes the first and last trigger entries for delete. It is
            // Trigger-scoped, visible, and defaults to "true".
            tmpopt.Name = "IsFirstDeleteTrigger";
            tmpopt.Value = "true";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Trigger";
            tmpopt.ToolTip = "First delete trigger";
            tmpopt.Label = "First delete trigger";
            tmpopt.ErrorMessage = "First delete trigger";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Procedure, view, function, trigger";
            tmpopt.RowNumber = 79;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // IsAnsiNullsOn is visible in the routine group and defaults to "true".
            tmpopt.Name = "IsAnsiNullsOn";
            tmpopt.Value = "true";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            // Joins Function, Procedure, Trigger and View. IsQuotedIdentsOn builds the same
            // four-kind string.
            tmpopt.TableName = "Function@" +
                "Procedure@" +
                "Trigger@" +
                "View";
            tmpopt.ToolTip = "The setting of ANSI_NULLS at creation time";
            tmpopt.Label = "Ansi nulls on";
            tmpopt.ErrorMessage = "Ansi nulls";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Procedure, view, function, trigger";
            tmpopt.RowNumber = 80;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // IsFulltextIndexed is visible but has an empty Label, so only its ToolTip and
            // ErrorMessage carry text. It defaults to "false".
            tmpopt.Name = "IsFulltextIndexed";
            tmpopt.Value = "false";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Fields";
            tmpopt.ToolTip = "Fields is full text idexed";
            tmpopt.Label = string.Empty;
            tmpopt.ErrorMessage = "Full text idexed";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Table - field";
            tmpopt.RowNumber = 81;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // ColType is a visible Fields-scoped check box that defaults to "false". Its Label and
            // ErrorMessage are identical.
            tmpopt.Name = "ColType";
            tmpopt.Value = "false";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Fields";
            tmpopt.ToolTip = string.Empty;
            tmpopt.Label = "Col type";
            tmpopt.ErrorMessage = "Col type";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Table - field";
            tmpopt.RowNumber = 82;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // IsAnsiNullDefault is a visible Database-group entry that defaults to "false". Its
            // ToolTip and ErrorMessage are the same sentence.
            tmpopt.Name = "IsAnsiNullDefault";
            tmpopt.Value = "false";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Database";
            tmpopt.ToolTip = "Database follows SQL-92 rules for allowing null values.";
            tmpopt.Label = "Ansi default";
            tmpopt.ErrorMessage = "Database follows SQL-92 rules for allowing null values.";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Database";
            tmpopt.RowNumber = 83;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // FkeyUpdateCascade is visible in Constraints/Foreign and defaults to "true". Its
            // ToolTip text is display-only.
            tmpopt.Name = "FkeyUpdateCascade";
            tmpopt.Value = "true";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Foreign";
            tmpopt.ToolTip = "A foreign key constraint with the ON UPDATE CASCADE option.";
            tmpopt.Label = "Update cascade";
            tmpopt.ErrorMessage = "Update cascade";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Constraints/Foreign";
            tmpopt.RowNumber = 84;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // IsNullConcat is a visible Database-group check box that defaults to "true", so the
            // bool getter returns true for it after a reset.
            tmpopt.Name = "IsNullConcat";
            tmpopt.Value = "true";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Database";
            tmpopt.ToolTip = "Null concatenation operand yields NULL.";
            tmpopt.Label = "Null concat";
            tmpopt.ErrorMessage = "Null concat";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Database";
            tmpopt.RowNumber = 85;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // IsAnsiNullsEnabled is Database-scoped and defaults to "false". It is a separate
            // entry from IsAnsiNullsOn, which is routine-scoped and defaults to "true".
            tmpopt.Name = "IsAnsiNullsEnabled";
            tmpopt.Value = "false";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Database";
            tmpopt.ToolTip = "All comparisons to a null evaluate to unknown";
            tmpopt.Label = "Ansi nulls enabled";
            tmpopt.ErrorMessage = "Ansi nulls enabled";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Database";
            tmpopt.RowNumber = 86;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // IsLocalCursorsDefault is a visible Database-group entry that defaults to "true". Its
            // ToolTip, Label and ErrorMessage are identical.
            tmpopt.Name = "IsLocalCursorsDefault";
            tmpopt.Value = "true";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Database";
            tmpopt.ToolTip = "Cursor declarations default to LOCAL";
            tmpopt.Label = "Cursor declarations default to LOCAL";
            tmpopt.ErrorMessage = "Cursor declarations default to LOCAL";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Database";
            tmpopt.RowNumber = 87;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // Edition is a visible Server-group entry that defaults to "true". Its ErrorMessage
            // carries a trailing space.
            tmpopt.Name = "Edition";
            tmpopt.Value = "true";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Server";
            tmpopt.ToolTip = "Sql server edition";
            tmpopt.Label = "Sql server edition";
            tmpopt.ErrorMessage = "Edition ";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Server";
            tmpopt.RowNumber = 88;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // IsAutoUpdateStatistics is a visible Database-group check box that defaults to
            // "true", with Reload FalseString.
            tmpopt.Name = "IsAutoUpdateStatistics";
            tmpopt.Value = "true";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Database";
            tmpopt.ToolTip = "Auto update statistics database option is enabled.";
            tmpopt.Label = "Auto update statistics";
            tmpopt.ErrorMessage = "Auto update statistics";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Database";
            tmpopt.RowNumber = 89;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // UserAccess is hidden with an empty Label but defaults to "true" with Recompare
            // TrueString. Its ToolTip and ErrorMessage match.
            tmpopt.Name = "UserAccess";
            tmpopt.Value = "true";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Database";
            tmpopt.ToolTip = "Indicates which users can access the database.";
            tmpopt.Label = string.Empty;
            tmpopt.ErrorMessage = "Indicates which users can access the database.";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.FalseString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Database";
            tmpopt.RowNumber = 90;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // IsClustered is a visible Index-group entry that defaults to "true". A bool lookup
            // returns true after a reset.
            tmpopt.Name = "IsClustered";
            tmpopt.Value = "true";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Index";
            tmpopt.ToolTip = "Index is clustered";
            tmpopt.Label = "Clustered";
            tmpopt.ErrorMessage = "Clustered";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Index";
            tmpopt.RowNumber = 91;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // ObjectType is set up like Text: scoped to Details, hidden, with Reload and Recompare
            // FalseString and Value "false".
            tmpopt.Name = "ObjectType";
            tmpopt.Value = "false";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Details";
            tmpopt.ToolTip = string.Empty;
            tmpopt.Label = string.Empty;
            tmpopt.ErrorMessage = string.Empty;
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.FalseString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.FalseString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = string.Empty;
            tmpopt.RowNumber = 92;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // LoginName is hidden in the Users group and defaults to "true". ErrorMessage "Login
            // name" is its only text.
            tmpopt.Name = "LoginName";
            tmpopt.Value = "true";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "User";
            tmpopt.ToolTip = string.Empty;
            tmpopt.Label = string.Empty;
            tmpopt.ErrorMessage = "Login name";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.FalseString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Users";
            tmpopt.RowNumber = 93;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // Scale defaults to "true". Its ToolTip, Label and ErrorMessage all end with a
            // trailing space, and its TableName concatenates to "Fields@UDT".
            tmpopt.Name = "Scale";
            tmpopt.Value = "true";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Fields@" +
                "UDT";
            tmpopt.ToolTip = "Scale ";
            tmpopt.Label = "Scale ";
            tmpopt.ErrorMessage = "Scale ";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Table - field";
            tmpopt.RowNumber = 94;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // CnsNotForReplication is visible in Constraints/Check and defaults to "true". Its
            // ErrorMessage is the same text as FkeyCnstIsNotForReplication's.
            tmpopt.Name = "CnsNotForReplication";
            tmpopt.Value = "true";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Check";
            tmpopt.ToolTip = "Constraint not for replication";
            tmpopt.Label = "Const. not for replication";
            tmpopt.ErrorMessage = "Not for replication";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Constraints/Check";
            tmpopt.RowNumber = 95;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // Fkey is hidden in Constraints/Foreign and defaults to "true". Its only text is
            // ErrorMessage "F.key ", including the trailing space.
            tmpopt.Name = "Fkey";
            tmpopt.Value = "true";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "ForeignKey";
            tmpopt.ToolTip = string.Empty;
            tmpopt.Label = string.Empty;
            tmpopt.ErrorMessage = "F.key ";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.FalseString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Constraints/Foreign";
            tmpopt.RowNumber = 96;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // IsLastInsertTrigger is Trigger-scoped, visible, and defaults to "true".
            // GetCompareOptionBoolValue returns true for it after a reset.
            tmpopt.Name = "IsLastInsertTrigger";
            tmpopt.Value = "true";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Trigger";
            tmpopt.ToolTip = "Last insert trigger";
            tmpopt.Label = "Last insert trigger";
            tmpopt.ErrorMessage = "Last insert trigger";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Procedure, view, function, trigger";
            tmpopt.RowNumber = 97;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // ProcuctVersion is a visible Server-group entry that defaults to "true". Lookups must
            // pass this Name spelled exactly as written here, because FindIndex uses
            // case-sensitive equality.
            tmpopt.Name = "ProcuctVersion";
            tmpopt.Value = "true";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Server";
            tmpopt.ToolTip = "Product version";
            tmpopt.Label = "Product version";
            tmpopt.ErrorMessage = "Product version";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Server";
            tmpopt.RowNumber = 98;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // IsCompareIdentSeed has an empty TableName, sits in the General group, and defaults
            // to "true". IdentSeed, IsIdNotForRepl, IdentIncr and IsIdentity name it in
            // ControlledBy.
            tmpopt.Name = "IsCompareIdentSeed";
            tmpopt.Value = "true";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = string.Empty;
            tmpopt.ToolTip = "Compare table identity property";
            tmpopt.Label = "Compare ident";
            tmpopt.ErrorMessage = "Compare ident";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "General";
            tmpopt.RowNumber = 99;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // UsesAnsiTrim is visible, scoped to Fields, and defaults to "false". Its ToolTip and
            // ErrorMessage share a sentence.
            tmpopt.Name = "UsesAnsiTrim";
            tmpopt.Value = "false";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Fields";
            tmpopt.ToolTip = "Uses ansi trim when table created";
            tmpopt.Label = "Ansi trim";
            tmpopt.ErrorMessage = "Uses ansi trim when table created";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Table - field";
            tmpopt.RowNumber = 100;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // TableHasPrimaryKey follows the hidden TableHas setup: scoped to Table, Value
            // "false", ErrorMessage "false" and Recompare TrueString.
            tmpopt.Name = "TableHasPrimaryKey";
            tmpopt.Value = "false";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Table";
            tmpopt.ToolTip = string.Empty;
            tmpopt.Label = string.Empty;
            tmpopt.ErrorMessage = "false";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.FalseString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Table - field";
            tmpopt.RowNumber = 101;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // IsPageLockAllowed is a visible Index-group entry that defaults to "false". Its Label
            // text differs from its ToolTip and ErrorMessage.
            tmpopt.Name = "IsPageLockAllowed";
            tmpopt.Value = "false";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Index";
            tmpopt.ToolTip = "Page lock allowed";
            tmpopt.Label = "Page lock dallowed";
            tmpopt.ErrorMessage = "Page lock allowed";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Index";
            tmpopt.RowNumber = 102;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // FkeyCnstIsNotForReplication defaults to "true". Its ErrorMessage matches
            // CnsNotForReplication's, so that text alone does not tell the two entries apart.
            tmpopt.Name = "FkeyCnstIsNotForReplication";
            tmpopt.Value = "true";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Foreign";
            tmpopt.ToolTip = "Foreign key not for replication";
            tmpopt.Label = "Fkey replication";
            tmpopt.ErrorMessage = "Not for replication";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Constraints/Foreign";
            tmpopt.RowNumber = 103;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // CompareDatabase has an empty TableName, sits in the General group, and has Visible,
            // Reload and Recompare all TrueString, like CompareTable. Its Value "true" makes the
            // bool getter return true.
            tmpopt.Name = "CompareDatabase";
            tmpopt.Value = "true";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = string.Empty;
            tmpopt.ToolTip = string.Empty;
            tmpopt.Label = "Databases";
            tmpopt.ErrorMessage = string.Empty;
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.TrueString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "General";
            tmpopt.RowNumber = 104;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // IsInStandBy is a visible Database-group check box that defaults to "true", with
            // Reload FalseString.
            tmpopt.Name = "IsInStandBy";
            tmpopt.Value = "true";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Database";
            tmpopt.ToolTip = "Database is online as read-only, with restore log allowed.";
            tmpopt.Label = "Standby";
            tmpopt.ErrorMessage = "Standby";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Database";
            tmpopt.RowNumber = 105;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // IsCompareComments has an empty TableName, sits in the General group, and defaults to
            // "false". Reload is FalseString while Recompare is TrueString.
            tmpopt.Name = "IsCompareComments";
            tmpopt.Value = "false";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = string.Empty;
            tmpopt.ToolTip = "Compare comments in procedures,views,functions,triggers";
            tmpopt.Label = "Compare comments";
            tmpopt.ErrorMessage = "Compare comments";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "General";
            tmpopt.RowNumber = 106;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // IsTornPageDetectionEnabled is a visible Database-group entry that defaults to
            // "true". Its ToolTip is display-only.
            tmpopt.Name = "IsTornPageDetectionEnabled";
            tmpopt.Value = "true";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Database";
            tmpopt.ToolTip = "Detects incomplete I/O operations caused by power failures or other system outages.";
            tmpopt.Label = "Torn page detection";
            tmpopt.ErrorMessage = "Torn page detection";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Database";
            tmpopt.RowNumber = 107;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // TriggerIsDisabled is scoped to Trigger but placed in the Table - field group, not
            // the routine group. It defaults to "true".
            tmpopt.Name = "TriggerIsDisabled";
            tmpopt.Value = "true";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Trigger";
            tmpopt.ToolTip = "Trigger disabled";
            tmpopt.Label = "Trigger disabled";
            tmpopt.ErrorMessage = "Trigger disabled";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Table - field";
            tmpopt.RowNumber = 108;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // TableFileGroup is a visible Table-scoped check box that defaults to "false". Its
            // ToolTip, Label and ErrorMessage hold the same text.
            tmpopt.Name = "TableFileGroup";
            tmpopt.Value = "false";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Table";
            tmpopt.ToolTip = "File group";
            tmpopt.Label = "File group";
            tmpopt.ErrorMessage = "File group";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Table - field";
            tmpopt.RowNumber = 109;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // IsDescending is hidden, scoped to IndexKey, and placed in the Index group. It
            // defaults to "true" with Recompare TrueString.
            tmpopt.Name = "IsDescending";
            tmpopt.Value = "true";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "IndexKey";
            tmpopt.ToolTip = "Index key is descending";
            tmpopt.Label = "Descending";
            tmpopt.ErrorMessage = "Descending";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.FalseString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Index";
            tmpopt.RowNumber = 110;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // Length defaults to "true", is visible, and its TableName concatenates to
            // "Fields@UDT".
            tmpopt.Name = "Length";
            tmpopt.Value = "true";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Fields@" +
                "UDT";
            tmpopt.ToolTip = "Column length";
            tmpopt.Label = "Column length";
            tmpopt.ErrorMessage = "Column length";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Table - field";
            tmpopt.RowNumber = 111;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // CompareTrigger uses the Compare-switch setup: empty TableName, General group, and
            // Visible, Reload and Recompare all TrueString, with Value "true".
            tmpopt.Name = "CompareTrigger";
            tmpopt.Value = "true";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = string.Empty;
            tmpopt.ToolTip = string.Empty;
            tmpopt.Label = "Triggers";
            tmpopt.ErrorMessage = string.Empty;
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.TrueString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "General";
            tmpopt.RowNumber = 112;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // CompareIndex uses the same Compare-switch setup as CompareTrigger, so the bool
            // getter returns true for it after a reset.
            tmpopt.Name = "CompareIndex";
            tmpopt.Value = "true";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = string.Empty;
            tmpopt.ToolTip = string.Empty;
            tmpopt.Label = "Indexes";
            tmpopt.ErrorMessage = string.Empty;
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.TrueString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "General";
            tmpopt.RowNumber = 113;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // ColumnName is hidden in the Index group, scoped to IndexKey, with Reload and
            // Recompare FalseString. It defaults to "false".
            tmpopt.Name = "ColumnName";
            tmpopt.Value = "false";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "IndexKey";
            tmpopt.ToolTip = string.Empty;
            tmpopt.Label = string.Empty;
            tmpopt.ErrorMessage = "Column name";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.FalseString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.FalseString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Index";
            tmpopt.RowNumber = 114;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // ExecIsInsertTrigger completes the three Exec entries, with Visible, Reload and
            // Recompare all FalseString and Value "false".
            tmpopt.Name = "ExecIsInsertTrigger";
            tmpopt.Value = "false";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Trigger";
            tmpopt.ToolTip = string.Empty;
            tmpopt.Label = string.Empty;
            tmpopt.ErrorMessage = "false";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.FalseString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.FalseString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Procedure, view, function, trigger";
            tmpopt.RowNumber = 115;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // AllowNulls is hidden in the UDT group and defaults to "true".
            tmpopt.Name = "AllowNulls";
            tmpopt.Value = "true";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "UDT";
            tmpopt.ToolTip = "UDT is allow null";
            tmpopt.Label = "Allow null";
            tmpopt.ErrorMessage = "allow null";
            // Names AllowsNull, the Fields-scoped entry at RowNumber 38, whose spelling has one
            // more letter than this entry's Name.
            tmpopt.ControlledBy = "AllowsNull";
            tmpopt.Visible = bool.FalseString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "UDT";
            tmpopt.RowNumber = 116;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // FkeyDeleteCascade is visible in Constraints/Foreign and defaults to "true", next to
            // FkeyUpdateCascade at RowNumber 84.
            tmpopt.Name = "FkeyDeleteCascade";
            tmpopt.Value = "true";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Foreign";
            tmpopt.ToolTip = "A foreign key constraint with the ON DELETE CASCADE option.";
            tmpopt.Label = "Delete cascade";
            tmpopt.ErrorMessage = "Delete cascade";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Constraints/Foreign";
            tmpopt.RowNumber = 117;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // IsQuotedIdentsOn is visible in the routine group, defaults to "true", and shares
            // IsAnsiNullsOn's four-kind TableName.
            tmpopt.Name = "IsQuotedIdentsOn";
            tmpopt.Value = "true";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Function@" +
                "Procedure@" +
                "Trigger@" +
                "View";
            tmpopt.ToolTip = "Quoted ident";
            tmpopt.Label = "Quoted ident";
            tmpopt.ErrorMessage = "Quoted ident";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Procedure, view, function, trigger";
            tmpopt.RowNumber = 118;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // CompareFunction uses the Compare-switch setup, with Visible, Reload and Recompare
            // all TrueString and Value "true".
            tmpopt.Name = "CompareFunction";
            tmpopt.Value = "true";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = string.Empty;
            tmpopt.ToolTip = string.Empty;
            tmpopt.Label = "Functions";
            tmpopt.ErrorMessage = string.Empty;
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.TrueString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "General";
            tmpopt.RowNumber = 119;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // IsIncluded is a hidden text box scoped to IndexKey, with an empty starting Value.
            // Visible, Reload and Recompare are all FalseString, and a bool lookup on it throws.
            tmpopt.Name = "IsIncluded";
            tmpopt.Value = string.Empty;
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "IndexKey";
            tmpopt.ToolTip = string.Empty;
            tmpopt.Label = string.Empty;
            tmpopt.ErrorMessage = "Included";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.FalseString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.FalseString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.TextBox;
            tmpopt.UserInterfaceType = string.Empty;
            tmpopt.RowNumber = 120;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // RSchema is hidden in Constraints/Foreign and defaults to "true". ErrorMessage
            // "Reference Schema" is its only text.
            tmpopt.Name = "RSchema";
            tmpopt.Value = "true";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Foreign";
            tmpopt.ToolTip = string.Empty;
            tmpopt.Label = string.Empty;
            tmpopt.ErrorMessage = "Reference Schema";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.FalseString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Constraints/Foreign";
            tmpopt.RowNumber = 121;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // IsCloseCursorsOnCommitEnabled is a visible Database-group entry that defaults to
            // "true". Its Label and ErrorMessage match each other.
            tmpopt.Name = "IsCloseCursorsOnCommitEnabled";
            tmpopt.Value = "true";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Database";
            tmpopt.ToolTip = "Cursors that are open when a transaction is committed are closed.";
            tmpopt.Label = "Closer cursor on commit";
            tmpopt.ErrorMessage = "Closer cursor on commit";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Database";
            tmpopt.RowNumber = 122;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // IsQuotedIdentifiersEnabled is Database-scoped and distinct from the routine-scoped
            // IsQuotedIdentsOn. Both default to "true".
            tmpopt.Name = "IsQuotedIdentifiersEnabled";
            tmpopt.Value = "true";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Database";
            tmpopt.ToolTip = "Double quotation marks can be used on identifiers.";
            tmpopt.Label = "Quoted identifiers";
            tmpopt.ErrorMessage = "Quoted identifiers";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Database";
            tmpopt.RowNumber = 123;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // RuleSchema is visible in Table - field and defaults to "true". Its TableName
            // concatenates to "Fields@UDT", matching RuleName's literal.
            tmpopt.Name = "RuleSchema";
            tmpopt.Value = "true";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Fields@" +
                "UDT";
            tmpopt.ToolTip = "Rule schema";
            tmpopt.Label = "Rule schema";
            tmpopt.ErrorMessage = "Rule schema";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Table - field";
            tmpopt.RowNumber = 124;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // IdentIncr is hidden, scoped to Fields, and defaults to "false". Its ControlledBy
            // names IsCompareIdentSeed, like IdentSeed.
            tmpopt.Name = "IdentIncr";
            tmpopt.Value = "false";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Fields";
            tmpopt.ToolTip = string.Empty;
            tmpopt.Label = string.Empty;
            tmpopt.ErrorMessage = "Ident incr";
            tmpopt.ControlledBy = "IsCompareIdentSeed";
            tmpopt.Visible = bool.FalseString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Table - field";
            tmpopt.RowNumber = 125;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // TableHasIndex uses the hidden TableHas setup: Table scope, Value "false",
            // ErrorMessage "false" and Recompare TrueString.
            tmpopt.Name = "TableHasIndex";
            tmpopt.Value = "false";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Table";
            tmpopt.ToolTip = string.Empty;
            tmpopt.Label = string.Empty;
            tmpopt.ErrorMessage = "false";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.FalseString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Table - field";
            tmpopt.RowNumber = 126;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // ProductLevel is a visible Server-group entry that defaults to "true". A bool lookup
            // returns true after a reset.
            tmpopt.Name = "ProductLevel";
            tmpopt.Value = "true";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Server";
            tmpopt.ToolTip = "Product level";
            tmpopt.Label = "Product level";
            tmpopt.ErrorMessage = "Product level";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Server";
            tmpopt.RowNumber = 127;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // IsPrimaryKey defaults to "true" and has Reload set to TrueString, unlike the other
            // Index-group entries, which use FalseString.
            tmpopt.Name = "IsPrimaryKey";
            tmpopt.Value = "true";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Index";
            tmpopt.ToolTip = string.Empty;
            tmpopt.Label = "Index is primary key";
            tmpopt.ErrorMessage = "Primary";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.TrueString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Index";
            tmpopt.RowNumber = 128;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // Status is a visible Database-group check box that defaults to "false", so the bool
            // getter returns false for it.
            tmpopt.Name = "Status";
            tmpopt.Value = "false";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Database";
            tmpopt.ToolTip = "Database status";
            tmpopt.Label = "Database status";
            tmpopt.ErrorMessage = "Database status";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Database";
            tmpopt.RowNumber = 129;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // ComputedText is Fields-scoped, is a separate entry from the General-group
            // IsComputedText, and defaults to "true".
            tmpopt.Name = "ComputedText";
            tmpopt.Value = "true";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Fields";
            tmpopt.ToolTip = string.Empty;
            tmpopt.Label = "Computed columns text";
            tmpopt.ErrorMessage = "Computed text";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Table - field";
            tmpopt.RowNumber = 130;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // IsFullTextKey is a visible Index-group entry that defaults to "false". Its ToolTip,
            // Label and ErrorMessage are identical.
            tmpopt.Name = "IsFullTextKey";
            tmpopt.Value = "false";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Index";
            tmpopt.ToolTip = "Full text key";
            tmpopt.Label = "Full text key";
            tmpopt.ErrorMessage = "Full text key";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Index";
            tmpopt.RowNumber = 131;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // CompareProc uses the Compare-switch setup, with Visible, Reload and Recompare all
            // TrueString, an empty TableName, and Value "true".
            tmpopt.Name = "CompareProc";
            tmpopt.Value = "true";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = string.Empty;
            tmpopt.ToolTip = string.Empty;
            tmpopt.Label = "Procedures";
            tmpopt.ErrorMessage = string.Empty;
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.TrueString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "General";
            tmpopt.RowNumber = 132;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // IdxCnstIsNotTrusted is a visible Index-group entry that defaults to "true". Its
            // ErrorMessage "Not trusted" is shorter than its Label.
            tmpopt.Name = "IdxCnstIsNotTrusted";
            tmpopt.Value = "true";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Index";
            tmpopt.ToolTip = "Unique/Primary not trusted (not all rows checked)";
            tmpopt.Label = "Unique/Primary not trusted";
            tmpopt.ErrorMessage = "Not trusted";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Index";
            tmpopt.RowNumber = 133;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // IsSchemaBound covers two kinds, written as the single literal "Function@View", and
            // defaults to "false".
            tmpopt.Name = "IsSchemaBound";
            tmpopt.Value = "false";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Function@View";
            tmpopt.ToolTip = "Schema bound in views and functions";
            tmpopt.Label = "Schema bound";
            tmpopt.ErrorMessage = "Schema bound";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Procedure, view, function, trigger";
            tmpopt.RowNumber = 134;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // TableHasUniqueCnst uses the hidden TableHas setup: Table scope, Value "false",
            // ErrorMessage "false" and Recompare TrueString.
            tmpopt.Name = "TableHasUniqueCnst";
            tmpopt.Value = "false";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Table";
            tmpopt.ToolTip = string.Empty;
            tmpopt.Label = string.Empty;
            tmpopt.ErrorMessage = "false";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.FalseString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Table - field";
            tmpopt.RowNumber = 135;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // IsStartup is the only entry here whose TableName is "Procedure" alone. It is visible
            // and defaults to "false".
            tmpopt.Name = "IsStartup";
            tmpopt.Value = "false";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Procedure";
            tmpopt.ToolTip = "Procedure exec on startup";
            tmpopt.Label = "Exec startup";
            tmpopt.ErrorMessage = "Exec startup";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Procedure, view, function, trigger";
            tmpopt.RowNumber = 136;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // Rkey is hidden in Constraints/Foreign and defaults to "true". Its only text is
            // ErrorMessage "R.key ", including the trailing space.
            tmpopt.Name = "Rkey";
            tmpopt.Value = "true";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "ForeignKey";
            tmpopt.ToolTip = string.Empty;
            tmpopt.Label = string.Empty;
            tmpopt.ErrorMessage = "R.key ";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.FalseString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Constraints/Foreign";
            tmpopt.RowNumber = 137;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // The entry named Name is hidden, with Reload and Recompare FalseString, and defaults
            // to "false". Its TableName is the longest list in this method.
            tmpopt.Name = "Name";
            tmpopt.Value = "false";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            // Joins eighteen kinds with '@'. It differs from SchemaName's list by adding Database,
            // Server and User and leaving out Table.
            tmpopt.TableName = "Check@" +
                "Database@" +
                "Default@" +
                "DefaultCnst@" +
                "Details@" +
                "Fields@" +
                "Foreign@" +
                "ForeignKey@" +
                "Function@" +
                "Index@" +
                "IndexKey@" +
                "Procedure@" +
                "Rule@" +
                "Server@" +
                "Trigger@" +
                "UDT@" +
                "User@" +
                "View";
            tmpopt.ToolTip = string.Empty;
            tmpopt.Label = string.Empty;
            tmpopt.ErrorMessage = "false";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.FalseString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.FalseString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = string.Empty;
            tmpopt.RowNumber = 138;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // IsCompareDefault is visible in the General group and defaults to "true".
            // DefConstrName and DefConstrSchema name it in ControlledBy.
            tmpopt.Name = "IsCompareDefault";
            tmpopt.Value = "true";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = string.Empty;
            tmpopt.ToolTip = string.Empty;
            tmpopt.Label = "Compare default";
            tmpopt.ErrorMessage = "Compare default";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "General";
            tmpopt.RowNumber = 139;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // CompareForeign uses the Compare-switch setup, with Visible, Reload and Recompare all
            // TrueString and Value "true".
            tmpopt.Name = "CompareForeign";
            tmpopt.Value = "true";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = string.Empty;
            tmpopt.ToolTip = string.Empty;
            tmpopt.Label = "Foreign keys";
            tmpopt.ErrorMessage = string.Empty;
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.TrueString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "General";
            tmpopt.RowNumber = 140;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // DefConstrSchema is hidden, scoped to Fields, and defaults to "false".
            tmpopt.Name = "DefConstrSchema";
            tmpopt.Value = "false";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Fields";
            tmpopt.ToolTip = string.Empty;
            tmpopt.Label = string.Empty;
            tmpopt.ErrorMessage = "Default constraint schema";
            // Names IsCompareDefault, the same entry DefConstrName refers to.
            tmpopt.ControlledBy = "IsCompareDefault";
            tmpopt.Visible = bool.FalseString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Table - field";
            tmpopt.RowNumber = 141;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // BaseType is hidden in the UDT group and defaults to "false". It shares its ToolTip
            // text with BaseTypeName at RowNumber 144.
            tmpopt.Name = "BaseType";
            tmpopt.Value = "false";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "UDT";
            tmpopt.ToolTip = "Compare base type";
            tmpopt.Label = "Base type";
            tmpopt.ErrorMessage = "base type";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.FalseString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "UDT";
            tmpopt.RowNumber = 142;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // RecoveryOption is a visible Database-group entry that defaults to "true", with
            // Reload FalseString and Recompare TrueString.
            tmpopt.Name = "RecoveryOption";
            tmpopt.Value = "true";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Database";
            tmpopt.ToolTip = "Recovery model for the database.";
            tmpopt.Label = "Recovery mode";
            tmpopt.ErrorMessage = "Recovery mode";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Database";
            tmpopt.RowNumber = 143;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // BaseTypeName is the Fields-scoped counterpart of BaseType. It is hidden and defaults
            // to "false".
            tmpopt.Name = "BaseTypeName";
            tmpopt.Value = "false";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Fields";
            tmpopt.ToolTip = "Compare base type";
            tmpopt.Label = "Base type";
            tmpopt.ErrorMessage = "Base type";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.FalseString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Table - field";
            tmpopt.RowNumber = 144;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // CompareView uses the Compare-switch setup, with Visible, Reload and Recompare all
            // TrueString and Value "true".
            tmpopt.Name = "CompareView";
            tmpopt.Value = "true";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = string.Empty;
            tmpopt.ToolTip = string.Empty;
            tmpopt.Label = "Views";
            tmpopt.ErrorMessage = string.Empty;
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.TrueString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "General";
            tmpopt.RowNumber = 145;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // IsComputed is hidden, scoped to Fields, and defaults to "true".
            tmpopt.Name = "IsComputed";
            tmpopt.Value = "true";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Fields";
            tmpopt.ToolTip = "Computed text field";
            tmpopt.Label = "Computed text field";
            tmpopt.ErrorMessage = "Computed";
            // Names IsComputedText, the General-group entry at RowNumber 45.
            tmpopt.ControlledBy = "IsComputedText";
            tmpopt.Visible = bool.FalseString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Table - field";
            tmpopt.RowNumber = 146;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // DefaultSchema is hidden in the UDT group and defaults to "true", next to DefaultName
            // at RowNumber 30.
            tmpopt.Name = "DefaultSchema";
            tmpopt.Value = "true";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "UDT";
            tmpopt.ToolTip = string.Empty;
            tmpopt.Label = string.Empty;
            tmpopt.ErrorMessage = "Default schema";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.FalseString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "UDT";
            tmpopt.RowNumber = 147;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // IsIdentity is hidden, scoped to Fields, and defaults to "true".
            tmpopt.Name = "IsIdentity";
            tmpopt.Value = "true";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Fields";
            tmpopt.ToolTip = "Is identity";
            tmpopt.Label = "Is identity";
            tmpopt.ErrorMessage = "Is identity";
            // Names IsCompareIdentSeed. This entry, IdentSeed, IdentIncr and IsIdNotForRepl all
            // refer to that one entry.
            tmpopt.ControlledBy = "IsCompareIdentSeed";
            tmpopt.Visible = bool.FalseString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Table - field";
            tmpopt.RowNumber = 148;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // IsSingleUser is scoped to Server and placed in the Server group. It is visible and
            // defaults to "true".
            tmpopt.Name = "IsSingleUser";
            tmpopt.Value = "true";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Server";
            tmpopt.ToolTip = "Single user mod";
            tmpopt.Label = "Single user mod";
            tmpopt.ErrorMessage = "Single user mod";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Server";
            tmpopt.RowNumber = 149;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // DbName is hidden in the Users group and defaults to "true". ErrorMessage "db name"
            // is its only text.
            tmpopt.Name = "DbName";
            tmpopt.Value = "true";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "User";
            tmpopt.ToolTip = string.Empty;
            tmpopt.Label = string.Empty;
            tmpopt.ErrorMessage = "db name";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.FalseString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Users";
            tmpopt.RowNumber = 150;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // Collation defaults to "false" and is placed in the Table - field group, although its
            // scope also covers Database and Server.
            tmpopt.Name = "Collation";
            tmpopt.Value = "false";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            // Concatenates to "Database@Fields@Server".
            tmpopt.TableName = "Database@" +
                "Fields@" +
                "Server";
            tmpopt.ToolTip = "You can use different collations";
            tmpopt.Label = "Collation (Field,Database,Server)";
            tmpopt.ErrorMessage = "Collation ";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Table - field";
            tmpopt.RowNumber = 151;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // ConstrNameIsGenerated is hidden, scoped to Fields, and defaults to "true".
            tmpopt.Name = "ConstrNameIsGenerated";
            tmpopt.Value = "true";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Fields";
            tmpopt.ToolTip = string.Empty;
            tmpopt.Label = string.Empty;
            tmpopt.ErrorMessage = "Generated Name";
            // Names ConstrName, the entry at RowNumber 12. ConstrSchema also names it.
            tmpopt.ControlledBy = "ConstrName";
            tmpopt.Visible = bool.FalseString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Table - field";
            tmpopt.RowNumber = 152;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // TableHasForeignKey uses the hidden TableHas setup: Table scope, Value "false",
            // ErrorMessage "false" and Recompare TrueString.
            tmpopt.Name = "TableHasForeignKey";
            tmpopt.Value = "false";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Table";
            tmpopt.ToolTip = string.Empty;
            tmpopt.Label = string.Empty;
            tmpopt.ErrorMessage = "false";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.FalseString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Table - field";
            tmpopt.RowNumber = 153;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // ConstrSchema is hidden, scoped to Fields, and defaults to "true".
            tmpopt.Name = "ConstrSchema";
            tmpopt.Value = "true";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Fields";
            tmpopt.ToolTip = string.Empty;
            tmpopt.Label = string.Empty;
            tmpopt.ErrorMessage = "Constraint schema";
            // Names ConstrName, the same entry ConstrNameIsGenerated refers to.
            tmpopt.ControlledBy = "ConstrName";
            tmpopt.Visible = bool.FalseString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Table - field";
            tmpopt.RowNumber = 154;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // IsScriptCollation is the one entry with OptionType.Scripting and the one in the
            // "Scripting options" group. It defaults to "true".
            tmpopt.Name = "IsScriptCollation";
            tmpopt.Value = "true";
            tmpopt.CompareOptionType = OptionType.Scripting;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = string.Empty;
            tmpopt.ToolTip = string.Empty;
            tmpopt.Label = string.Empty;
            tmpopt.ErrorMessage = string.Empty;
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Scripting options";
            tmpopt.RowNumber = 155;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // CompareServer uses the Compare-switch setup, but its flags are written as string
            // literals.
            tmpopt.Name = "CompareServer";
            tmpopt.Value = "true";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = string.Empty;
            tmpopt.ToolTip = string.Empty;
            tmpopt.Label = "Server property";
            tmpopt.ErrorMessage = string.Empty;
            tmpopt.ControlledBy = string.Empty;
            // These three flags are lowercase "true", whereas bool.TrueString elsewhere is "True",
            // so the stored text differs only in case.
            tmpopt.Visible = "true";
            tmpopt.Reload = "true";
            tmpopt.Recompare = "true";
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "General";
            tmpopt.RowNumber = 156;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // CompareUdt writes its Visible, Reload and Recompare as lowercase "true" literals,
            // like CompareServer. Its Value "true" reads true through the bool getter.
            tmpopt.Name = "CompareUdt";
            tmpopt.Value = "true";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = string.Empty;
            tmpopt.ToolTip = string.Empty;
            tmpopt.Label = "User definied types";
            tmpopt.ErrorMessage = string.Empty;
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = "true";
            tmpopt.Reload = "true";
            tmpopt.Recompare = "true";
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "General";
            tmpopt.RowNumber = 157;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // CompareSchema follows the CompareServer pattern, with lowercase literal flags, an
            // empty TableName and the General group.
            tmpopt.Name = "CompareSchema";
            tmpopt.Value = "true";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = string.Empty;
            tmpopt.ToolTip = string.Empty;
            tmpopt.Label = "Schema";
            tmpopt.ErrorMessage = string.Empty;
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = "true";
            tmpopt.Reload = "true";
            tmpopt.Recompare = "true";
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "General";
            tmpopt.RowNumber = 158;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // IsDisabled stores Value as "True" with a capital letter. GetCompareOptionBoolValue
            // lowercases it first, so it still reads true.
            tmpopt.Name = "IsDisabled";
            tmpopt.Value = "True";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Index";
            tmpopt.ToolTip = "Index is disabled";
            tmpopt.Label = "Index is disabled";
            tmpopt.ErrorMessage = "Index is disabled";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Index";
            tmpopt.RowNumber = 159;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // HasFilter is hidden in the Index group with Value "True", which the bool getter
            // reads as true after lowercasing.
            tmpopt.Name = "HasFilter";
            tmpopt.Value = "True";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Index";
            tmpopt.ToolTip = "Index has filter";
            tmpopt.Label = "Index has filter";
            tmpopt.ErrorMessage = "Index filter";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.FalseString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Index";
            tmpopt.RowNumber = 160;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // FilterDefinition is visible in the Index group with Value "True". It shares its
            // ErrorMessage text with HasFilter.
            tmpopt.Name = "FilterDefinition";
            tmpopt.Value = "True";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Index";
            tmpopt.ToolTip = "Index filter";
            tmpopt.Label = "Index filter";
            tmpopt.ErrorMessage = "Index filter";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Index";
            tmpopt.RowNumber = 161;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // IsXmlIndex has Value "True" and is hidden by the lowercase literal "false", not
            // bool.FalseString.
            tmpopt.Name = "IsXmlIndex";
            tmpopt.Value = "True";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Index";
            tmpopt.ToolTip = "Index is xml index";
            tmpopt.Label = "Index is xml index";
            tmpopt.ErrorMessage = "Index xml index";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = "false";
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Index";
            tmpopt.RowNumber = 162;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // PartitionSchema is visible in the Index group with Value "True", so a bool lookup
            // returns true after a reset.
            tmpopt.Name = "PartitionSchema";
            tmpopt.Value = "True";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Index";
            tmpopt.ToolTip = "Partition Schema";
            tmpopt.Label = "Partition Schema";
            tmpopt.ErrorMessage = "Partition Schema";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = bool.TrueString;
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Index";
            tmpopt.RowNumber = 163;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // SecondaryXmlIndex is hidden by a lowercase "false" literal, like IsXmlIndex, and has
            // Value "True".
            tmpopt.Name = "SecondaryXmlIndex";
            tmpopt.Value = "True";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Index";
            tmpopt.ToolTip = "Secondary Xml Index";
            tmpopt.Label = "Secondary Xml Index";
            tmpopt.ErrorMessage = "Secondary Xml Index";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = "false";
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Index";
            tmpopt.RowNumber = 164;
            CompareOptionsList.Add(new CompareOption(tmpopt));

            // PrimaryXmlIndexName gets RowNumber 165, the highest in the sequence that started at
            // 0. It is hidden by a lowercase "false" literal and has Value "True".
            tmpopt.Name = "PrimaryXmlIndexName";
            tmpopt.Value = "True";
            tmpopt.CompareOptionType = OptionType.DatabaseObjectOptions;
            tmpopt.ErrorMsgId = string.Empty;
            tmpopt.TableName = "Index";
            tmpopt.ToolTip = "Primary Xml Index Name";
            tmpopt.Label = "Primary Xml Index name";
            tmpopt.ErrorMessage = "Primary Xml Index name";
            tmpopt.ControlledBy = string.Empty;
            tmpopt.Visible = "false";
            tmpopt.Reload = bool.FalseString;
            tmpopt.Recompare = bool.TrueString;
            tmpopt.CompareOptionControlType = CompareOptionControlType.CheckBox;
            tmpopt.UserInterfaceType = "Index";
            tmpopt.RowNumber = 165;
            CompareOptionsList.Add(new CompareOption(tmpopt));
        }

        /// <summary>
        /// Gets bool type value by name
        /// </summary>
        /// <param name="optionName">Compare option name</param>
        /// <returns>Compare option value</returns>
        public bool GetCompareOptionBoolValue(string optionName)
        {
            // FindIndex returns the position of the first entry whose Name equals optionName under
            // case-sensitive, ordinal string equality, or -1 if none does. For example,
            // "debugmode" finds nothing, because the entry is named "DebugMode".
            var i = CompareOptionsList.FindIndex(z => z.Name == optionName);
            // -1 means no entry matched, so control goes to the else branch and throws instead of
            // returning a default.
            if (i > -1)
            {
                // Lowercasing makes "True" from bool.TrueString or a capitalised literal compare
                // equal to "true". If Value is null, this call throws NullReferenceException
                // before the check below runs.
                var tmp = CompareOptionsList[i].Value.ToLower();
                // Any other text, for example QueryTimeOut's "60", stops here with an
                // ApplicationException naming the option, rather than quietly reading as false.
                if (tmp.ToLower() != "true" && tmp.ToLower() != "false")
                    throw new System.ApplicationException(string.Format("ERROR: Compare option value is not boolean! Option name: {0}", optionName));
                // For example, after a reset IsCaseSensitive holds "false", so this returns false,
                // while DebugMode holds "True", which lowercases to "true", so it returns true.
                return (CompareOptionsList[i].Value.ToLower() == "true");
            }
            else
                throw new System.ApplicationException(string.Format("ERROR: Invalid compare option! Option name: {0}", optionName));
        }

        /// <summary>
        /// Gets compare option value by name
        /// </summary>
        /// <param name="optionName">Compare option name</param>
        /// <returns>Gets compare option value by option name</returns>
        public string GetCompareOptionValue(string optionName)
        {
            // Uses the same exact-name search as the bool getter, but returns the raw text with no
            // parsing or case change. Turning "60" into a number is left to the caller.
            var i = CompareOptionsList.FindIndex(z => z.Name == optionName);
            // An unknown name throws rather than returning null, which keeps a missing entry
            // distinct from an entry whose Value is empty, such as ObjectName after a reset.
            if (i > -1)
                return CompareOptionsList[i].Value;
            else
                throw new System.ApplicationException(string.Format("ERROR: Invalid compare option! Option name: {0}", optionName));
        }
    }
}

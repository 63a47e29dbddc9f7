using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using DbDiff.Common.Helper;

namespace DbDiff.Common.Comparer
{
    /// <summary>
    /// The values of one compare option as SqlCompareOptions.ResetToDefault fills them in.
    /// Visible, Reload and Recompare hold "True"/"False" in any case.
    /// </summary>
    public class CompareOptionParams
    {
        public string Name { get; set; }
        public string Value { get; set; }
        public OptionType CompareOptionType { get; set; }
        public string ErrorMsgId { get; set; }
        public string TableName { get; set; }
        public string ToolTip { get; set; }
        public string Label { get; set; }
        public string ErrorMessage { get; set; }
        public string ControlledBy { get; set; }
        public string Visible { get; set; }
        public string Reload { get; set; }
        public string Recompare { get; set; }
        public CompareOptionControlType CompareOptionControlType { get; set; }
        public string UserInterfaceType { get; set; }
        public int RowNumber { get; set; }
    }

    /// <summary>
    /// One compare option. It keeps a copy of the values it was made from, and is saved with the
    /// configuration.
    /// </summary>
    [DataContract]
    public class CompareOption
    {
        public CompareOption(CompareOptionParams p)
        {
            Name = p.Name;
            Value = p.Value;
            CompareOptionType = p.CompareOptionType;
            ErrorMsgId = p.ErrorMsgId;
            TableName = p.TableName;
            ToolTip = p.ToolTip;
            Label = p.Label;
            ErrorMessage = p.ErrorMessage;
            ControlledBy = p.ControlledBy;
            Visible = ParseBool(p.Visible);
            Reload = ParseBool(p.Reload);
            Recompare = ParseBool(p.Recompare);
            CompareOptionControlType = p.CompareOptionControlType;
            UIType = p.UserInterfaceType;
            RowNumber = p.RowNumber;
        }

        /// <summary>Option name, the key the option is looked up by.</summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>Option value as text.</summary>
        [DataMember]
        public string Value { get; set; }

        /// <summary>Kind of option.</summary>
        [DataMember]
        public OptionType CompareOptionType { get; set; }

        [DataMember]
        public string ErrorMsgId { get; set; }

        /// <summary>"@"-separated names of the tables the option applies to.</summary>
        [DataMember]
        public string TableName { get; set; }

        [DataMember]
        public string ToolTip { get; set; }

        [DataMember]
        public string Label { get; set; }

        [DataMember]
        public string ErrorMessage { get; set; }

        /// <summary>Name of the option that enables this one.</summary>
        [DataMember]
        public string ControlledBy { get; set; }

        [DataMember]
        public bool Visible { get; set; }

        /// <summary>True when a change needs the databases loaded again.</summary>
        [DataMember]
        public bool Reload { get; set; }

        /// <summary>True when a change needs the databases compared again.</summary>
        [DataMember]
        public bool Recompare { get; set; }

        [DataMember]
        public CompareOptionControlType CompareOptionControlType { get; set; }

        /// <summary>Options page the option is shown on (blank: the general page).</summary>
        [DataMember]
        public string UIType { get; set; }

        /// <summary>Position of the option in the options list.</summary>
        [DataMember]
        public int RowNumber { get; set; }

        private static bool ParseBool(string value)
        {
            return string.Equals(value, bool.TrueString, StringComparison.OrdinalIgnoreCase);
        }
    }

    /// <summary>
    /// The list of compare options.
    /// </summary>
    public class CompareOptionList : List<CompareOption>
    {
    }
}

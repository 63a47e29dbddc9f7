using System;
using System.Data;
using System.Windows.Forms;

namespace DbDiff.DbDiffWinClient.Forms
{
    /// <summary>
    /// ucItemProperties control is used for displaying set of variables in in form
    /// NAME:VALUE
    /// using TextBox to diplay single or MultiLine TEXT
    /// </summary>
    public class ucItemProperties : ucItemPropertiesBase
    {
        /// <summary>
        /// list of variables to display in item properties
        /// </summary>
        protected System.Collections.Specialized.NameValueCollection _properties;

        /// <summary>
        /// oList of variables to display in item properties
        /// </summary>
        public System.Collections.Specialized.NameValueCollection Properties
        {
            get { return _properties; }
            set { _properties = value; }
        }

        public ucItemProperties() : base()
        {
            InitializeComponent();
            _properties = new System.Collections.Specialized.NameValueCollection();
        }

        public ucItemProperties(string title) : base(title)
        {
            InitializeComponent();
            _properties = new System.Collections.Specialized.NameValueCollection();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {

        }
        #endregion
        /// <summary>
        /// set data to display
        /// If you want to update, call UpdateView() latter
        /// </summary>
        /// <param name="properties">list of variables to display</param>
        public void SetData(System.Collections.Specialized.NameValueCollection properties)
        {
            // The caller's collection is kept by reference, so its later changes appear on the
            // next refresh.
            _properties = properties;

            //-if you want to display the values, call the base method
            SetData();
        }
        /// <summary>
        /// set data to display
        /// If you want to update, call UpdateView() latter
        /// </summary>
        /// <param name="names">  list of names of the variables</param>
        /// <param name="values">  list of values of the variables</param>
        public void SetData(string[] names, string[] values)
        {
            // Validation runs before Clear, so on bad input the current properties stay in place.
            if (names == null || values == null || names.Length == 0 || values.Length == 0 || names.Length != values.Length)
            {
                throw new ApplicationException("ERROR: Invalid data! (ucItemProperties.SetData)");
            }
            _properties.Clear();
            for (int i = 0; i < names.Length; i++)
            {
                // NameValueCollection.Add joins a repeated name to the existing entry with commas:
                // names {"a","a"} and values {"1","2"} give one row showing "1,2".
                _properties.Add(names[i], values[i]);
            }
            //-if you want to display the values, call the base method
            SetData();
        }
        /// <summary>
        /// Set data to display.
        /// If you want to update, call UpdateView() latter
        /// </summary>
        /// <param name="data">Single row that is used for SINGLE LINE TEXTS</param>
        public void SetData(DataRow data)
        {
            if (data == null)
            {
                throw new ArgumentNullException("ERROR: Datarow is null! (ucItemProperties.SetData(DataRow))");
            }
            _properties.Clear();
            string valueString;
            for (int i = 0; i < data.ItemArray.Length; i++)
            {
                if (data[i] == null)
                {
                    // NULL and DBNULL are marker texts from the base class; DBNull.ToString()
                    // would give an empty string and hide the difference.
                    valueString = NULL;
                }
                else if (data[i] == System.DBNull.Value)
                {
                    valueString = DBNULL;
                }
                else { valueString = data[i].ToString(); }

                _properties.Add(data.Table.Columns[i].ColumnName, valueString);
            }

            //-if you want to display the values, call the base method
            SetData();
        }
        /// <summary>
        /// Set data to display.
        /// If you want to update, call UpdateView() latter
        /// </summary>
        /// <param name="data">Single row that is used for MULTILINE TEXT</param>
        public void SetData(DataTable data)
        {
            throw new NotImplementedException("ERROR: ucItemProperties.SetData(DataTable) is not implemented!");
        }
        /// <summary>
        /// Set data to display.
        /// If you want to update, call UpdateView() latter
        /// </summary>
        /// <param name="data">Single row that is used for MULTILINE TEXT</param>
        public void SetData(DataView data)
        {
            throw new NotImplementedException("ERROR: ucItemProperties.SetData(DataView) is not implemented!");
        }
        protected override void UpdateView()
        {
            lblTitle.Text = _title;
            lblTitle.Visible = (_title.Length != 0);
            // The old controls are disposed, not only removed, so their handles are freed.
            for (int i = panelMain.Controls.Count - 1; i >= 0; i--)
            {
                panelMain.Controls[i].Dispose();
            }
            panelMain.Controls.Clear();
            Label lbl;
            TextBox txtBox;
            CheckBox chkBox;
            // Rows are laid out by index across all properties, so checkbox rows and text rows
            // share one vertical sequence.
            for (int i = 0; i < _properties.Count; i++)
            {
                // A value of "true" or "false" in any letter case is shown as a checkbox; every
                // other value is shown as a label and a read-only text box.
                if (_properties[i].ToLower() == "true" || _properties[i].ToLower() == "false") {
                    // Resets the toggle flag so the next user change to this box is reverted by
                    // OnCheckStateChanged.
                    isUpdate = false;
                    chkBox = new CheckBox();
                    chkBox.Name = "chk" + _properties.Keys[i].ToString();
                    chkBox.Text = _properties.GetKey(i);
                    chkBox.Left = 8;
                    chkBox.Height = 14;
                    chkBox.Width = 188;
                    // Rows are 18 px apart starting at 8: the row with index 3 sits at 8 + 3 * 18
                    // = 62.
                    chkBox.Top = 8 + i * 18;                    
                    chkBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
                    chkBox.Checked = _properties[i].ToLower() == "true" ? true : false;
                    // The handler is attached after Checked is set, so loading the initial value
                    // does not trigger the revert.
                    chkBox.CheckStateChanged += new EventHandler(OnCheckStateChanged);
                    panelMain.Controls.Add(chkBox);
                }else{
                    lbl = new Label();
                    lbl.Name = "lbl" + _properties.Keys[i].ToString();
                    lbl.Text = _properties.GetKey(i);
                    lbl.Left = 8;
                    lbl.Height = 14;
                    lbl.Width = 168;
                    lbl.Top = 8 + i * 18;
                    lbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

                    txtBox = new TextBox();
                    txtBox.Name = "txt" + _properties.Keys[i].ToString();
                    txtBox.Text = _properties[i];
                    txtBox.Left = 180;
                    txtBox.Height = 14;
                    txtBox.Top = 8 + i * 18;
                    txtBox.ReadOnly = true;
                    txtBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
                    txtBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
                    // Fills the panel to 8 px from its right edge: a 400 px panel gives 400 - 180
                    // - 8 = 212. The Right anchor keeps it stretching on resize.
                    txtBox.Width = this.panelMain.Width - txtBox.Left - 8;
                    panelMain.Controls.Add(lbl);
                    panelMain.Controls.Add(txtBox);
                }
            }
        }
        /// <summary>
        /// Keeps checkboxes fixed. A user click flips Checked; this handler sets the flag and flips
        /// it back, which raises the event again. That nested call sees the flag set and clears it,
        /// leaving the box at its original value.
        /// </summary>
        private void OnCheckStateChanged(object sender, EventArgs e) {
            if (sender is CheckBox) {
                if (!isUpdate){
                    isUpdate = true;
                    ((CheckBox)sender).Checked = !((CheckBox)sender).Checked;
                }else{ 
                    isUpdate = false;
                }
            }
        }
    }// END OF CLASS
}// END OF NAMESPACE

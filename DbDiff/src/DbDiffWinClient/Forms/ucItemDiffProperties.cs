/*
 * Shows two sets of column values side by side and marks differences in red. SetData turns two
 * DataRows into name/value collections keyed by column name. UpdateView then rebuilds the panel:
 * one row per first-side property with its matching second-side value, followed by second-side
 * properties that have no match. Values reading true or false become check boxes, and other values
 * become labels.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Windows.Forms;

using DbDiff;
using DbDiff.Common;
using DbDiff.Dataset;
using DbDiff.Exeptions;

namespace DbDiff.DbDiffWinClient.Forms
{
	public class ucItemDiffProperties : ucItemPropertiesBase
	{
		// Properties
		private const int PROPERTYNAMEWIDTH = 200;

		/// <summary>
		/// Both collections are filled by SetData and read by UpdateView, which matches entries by
		/// name, not by position.
		/// </summary>
		protected NameValueCollection _properties1;
		protected NameValueCollection _properties2;
		protected DataSetDiff _diff;

		public NameValueCollection Properties1
		{
			get{return _properties1;}
			set{_properties1 = value;}
		}

		public NameValueCollection Properties2
		{
			get{return _properties2;}
			set{_properties2 = value;}
		}

		public DataSetDiff Diff
		{
			get{return _diff;}
			set{_diff = value;}
		}
		#region Constructors
		public ucItemDiffProperties()
		{
			InitializeComponent();		
			_properties1 = new NameValueCollection();
			_properties2 = new NameValueCollection();
			_diff = null;
		}

		public ucItemDiffProperties(DataSetDiff diff)
		{
			InitializeComponent();
			_properties1 = new NameValueCollection();
			_properties2 = new NameValueCollection();
			_diff = diff;
		}

		public ucItemDiffProperties(DataSetDiff diff, string title)
			:base(title)
		{
			InitializeComponent();
			_properties1 = new NameValueCollection();
			_properties2 = new NameValueCollection();
			_diff = diff;
		}
		#endregion


		/// <summary>
		/// All three arguments are required. Each cell becomes a string: the NULL or DBNULL marker
		/// for missing values, otherwise ToString. The two rows need not share columns.
		/// </summary>
		public void SetData(DataRow data1, DataRow data2, DataSetDiff diff)
		{
			if(data1 == null)
				throw new ArgumentNullException("ERROR: Datarow is null! (ucItemDiffProperties.SetData(DataRow, DataRow, DatasetDiff))");
			if(data2 == null)
				throw new ArgumentNullException("ERROR: Datarow is null! (ucItemDiffProperties.SetData(DataRow, DataRow, DatasetDiff))");			
			if(diff == null)
				throw new ArgumentNullException("ERROR: Diff dataset is null! (ucItemDiffProperties.SetData(DataRow, DataRow, DatasetDiff))");
			_diff = diff;

			_properties1.Clear();
			string val;
			for(int i=0; i<data1.ItemArray.Length; i++ )
			{
				if(data1[i] == null)
					val = NULL;
				else if(data1[i] == DBNull.Value)
					val = DBNULL;
				else
					val = data1[i].ToString();
				_properties1.Add(data1.Table.Columns[i].ColumnName, val);
			}

			_properties2.Clear();
			for(int i=0; i<data2.ItemArray.Length; i++ )
			{
				if(data2[i] == null)
					val = NULL;
				else if(data2[i] == DBNull.Value)
					val = DBNULL;
				else
					val = data2[i].ToString();
				_properties2.Add(data2.Table.Columns[i].ColumnName, val);
			}

			SetData();
		}

		#region Cleanup methods
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Windows Forms Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// panelMain
			// 
			this.panelMain.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelMain.Name = "panelMain";
			// 
			// lblTitle
			// 
			this.lblTitle.Name = "lblTitle";
			// 
			// ucItemDiffProperties
			// 
			this.Name = "ucItemDiffProperties";
			this.ResumeLayout(false);

		}
		#endregion

		#region Update view methods

		protected override void UpdateView()
		{
			lblTitle.Text = _title;
			lblTitle.Visible = !(_title.Length == 0);
			// The old controls are disposed, not only removed, so their handles are freed.
			for(int i=panelMain.Controls.Count-1; i>=0; i--)
			{
				panelMain.Controls[i].Dispose();
			}
			panelMain.Controls.Clear();
			// Second-side values sit at 488 px and first-side values at 180 px. Rows are 18 px
			// apart, starting at 8 px.
			int left = 488;

			int notCommonCount = 0;

			#region Creation first and common column values	
			
			bool isBool, isEqual;
			string name;

			for(int i=0; i<_properties1.Count; i++)
			{
				name = _properties1.GetKey(i);
				// Only the first-side value decides the control type. Equality ignores case, so
				// "T1" and "t1" match. A name missing on the second side leaves isEqual false, so
				// its first-side row turns red.
				isBool = _properties1[i].ToLower() == "true" || _properties1[i].ToLower() == "false";				
				isEqual = (_properties2[name] != null && (_properties1[name].ToLower() == _properties2[name].ToLower()));

				if(isBool)
				{
					isUpdate = false;
					CreateCheckBox("chk" + name + "1", name, 8 + i * 18, 
						8, 180, _properties1[i].ToLower() == "true", isEqual, true);
				}
				else
				{	
					CreateTextBox(i, _properties1.GetKey(i), _properties1.GetKey(i) + "1", _properties1[i], 
						8 + i * 18, 8, 180, isEqual, true);
				}

				// Matching second-side values get no name label, since they share a row with the
				// first-side name.
				if(_properties2[name] != null)
				{
					if(isBool)
					{
						isUpdate = false;
						CreateCheckBox("chk" + name + "2", name, 8 + i * 18, 
							0, left, _properties2[name].ToLower() == "true", isEqual, false);
					}
					else
					{					
						CreateTextBox(i, name, name + "2", _properties2[name], 
							8 + i * 18, 0, left, isEqual, false);
					}
				}
				else
				{
					// Counts first-side properties with no match; their rows leave the second
					// column blank.
					notCommonCount++;
				}
			}
			#endregion
			#region Creation second non-common column values
			
			// Second-only properties go below every first-side row, one row each, with the label
			// shown and always marked different.
			int row = _properties1.Count;
			// Example: with three first-side properties and one new second-side key, that key
			// lands on row 3, at top 8 + 3 * 18 = 62 px.
			for(int i=0; i<_properties2.Count; i++)
			{					
				isEqual = false;
				name = _properties2.GetKey(i);

				if(_properties1[name] == null)
				{
					isBool = _properties2[i].ToLower() == "true" || _properties2[i].ToLower() == "false";

					if(isBool)
					{
						isUpdate = false;
						CreateCheckBox("chk" + name + "2", name, 8 + row * 18, 
							0, left, _properties2[i].ToLower() == "true", isEqual, true);
					}
					else
					{
						CreateTextBox(i, name, name + "2", _properties2[i], 
							8 + row * 18, 0, left, isEqual, true);
					}
					row++;
				}
			}			
			#endregion        
			#region Show controls
			foreach(Control ctrl in panelMain.Controls)
			{
				if(ctrl is TextBox)
					Console.WriteLine(ctrl.Name + " " + ctrl.Top + " : " + ctrl.Left + " _ " + ctrl.Width);
			}
			#endregion
		}

		private void CreateCheckBox(string name, string text, int top, int labelLeft, int left, bool value, bool isEqual, bool isVisibleLabel)
		{
			// The label is always added to the panel, but it gets text, position and size only
			// when isVisibleLabel is set. Only a visible label turns red; the check box itself
			// never does.
			Label lbl = new Label();
			CheckBox chk = new CheckBox();
			chk.Name = name;
			if(isVisibleLabel)
			{
				lbl.Name = "lbl" + name;				
				lbl.Text = text; 
				lbl.Left = labelLeft;
				lbl.Height = 14;
				lbl.Width = PROPERTYNAMEWIDTH;
				lbl.Top = top;
				lbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			}
			chk.Text = string.Empty;
			chk.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
			chk.Left = left;
			chk.Height = 14;
			chk.Width = 192;
			chk.Top = top;			
			if(!isEqual)
			{
				if(isVisibleLabel)
					lbl.ForeColor = System.Drawing.Color.Red;
			}
			chk.Checked = value;

			panelMain.Controls.Add(lbl);
			panelMain.Controls.Add(chk);
			// A 200 px label at 8 px reaches 208 px. Sending it back keeps it under the value
			// control that starts at 180 px.
			lbl.SendToBack();
			chk.CheckStateChanged += new EventHandler(OnCheckStateChanged);
		}

		private void CreateTextBox(int index, string labelText, string name, string value, int top, int labelLeft, int valueLeft, bool isEqual, bool isVisibleLabel)
		{
			Label lblName = new Label();
			Label lbl = new Label();
			if(isVisibleLabel)
			{
				lblName.Name = "lbl" + name;				
				lblName.Text = labelText; 
				lblName.Left = labelLeft;
				lblName.Height = 14;
				lblName.Width = PROPERTYNAMEWIDTH;
				lblName.Top = top;
				lblName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			}
			lbl.Name = "txt" + name;
			lbl.Text = value;
			lbl.Left = valueLeft;
			lbl.Height = 14;
			lbl.Top = top;
			lbl.BorderStyle = System.Windows.Forms.BorderStyle.None;
			lbl.Width = PROPERTYVALUEWIDTH;
			// A difference always colours the value red, but colours the name only when the name
			// is shown. On second-side rows, the value is the only red mark.
			if(!isEqual)
			{
				if(isVisibleLabel)
					lblName.ForeColor = System.Drawing.Color.Red;
				lbl.ForeColor = System.Drawing.Color.Red;
			}
	
			panelMain.Controls.Add(lblName);
			panelMain.Controls.Add(lbl);
			lblName.SendToBack();
		}

		#endregion	
			
		#region Event handlers

		/// <summary>
		/// Undoes user clicks. A click arrives with isUpdate false, so the handler sets isUpdate
		/// and flips the box back, which raises the event again; that second call only clears
		/// isUpdate. Each box therefore keeps its data value.
		/// </summary>
		private void OnCheckStateChanged(object sender, EventArgs e)
		{
			if(sender is CheckBox)
			{
				if(!isUpdate)
				{
					isUpdate = true;
					((CheckBox)sender).Checked = !((CheckBox)sender).Checked; // Fire CheckChange event
				}
				else
				{
					isUpdate = false;
				}
			}
		}
		#endregion

	}
}

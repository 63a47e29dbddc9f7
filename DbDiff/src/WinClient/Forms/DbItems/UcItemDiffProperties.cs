/*
 * Lays out two data rows side by side so their column values can be compared. SetData turns each
 * row into a name-to-text collection and then calls the base SetData(). UpdateView rebuilds the
 * panel from the two collections. Left names go down the first column with matching right values
 * on the same line, and names found only on the right go below every left row. Values reading
 * "true" or "false" become check boxes, the rest become labels, and a pair that differs is drawn
 * in red. Check boxes are display only, because OnCheckStateChanged turns each user toggle back.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections.Specialized;
using System.Windows.Forms;
using DbDiff.Common.DataAccess;


namespace DbDiff.WinClient.Forms.DbItems
{
	public class UcItemDiffProperties : UcItemPropertiesBase
	{
		#region "Constants"
		private const int PROPERTYNAMEWIDTH = 200;
		#endregion

		#region "Attributes"
		/// <summary>
		/// Stored by the constructors and SetData; UpdateView draws only from the two collections.
		/// </summary>
		protected DataSetDiff	_diff;
		/// <summary>
		/// Left row as column name to display text, cleared and rebuilt by every SetData(DataRow,
		/// DataRow, DataSetDiff).
		/// </summary>
		protected NameValueCollection _properties1;
		protected NameValueCollection _properties2;
		#endregion

		
		#region "Acessors"
		public NameValueCollection Properties1
		{
			get { return _properties1; }
			set { _properties1 = value; }
		}

		public NameValueCollection Properties2
		{
			get { return _properties2; }
			set { _properties2 = value; }
		}
		public DataSetDiff Diff
		{
			get { return _diff; }
			set { _diff = value; }
		}
		#endregion

		#region "Constructors"
		public UcItemDiffProperties()
		{
			// This call is required by the Windows Forms Designer.
			InitializeComponent();
            
			_properties1 = new NameValueCollection();
			_properties2 = new NameValueCollection();

			_diff = null;
		}
		
		public UcItemDiffProperties(DataSetDiff diff)
		{
			// This call is required by the Windows Forms Designer.
			InitializeComponent();
            
			_properties1 = new NameValueCollection();
			_properties2 = new NameValueCollection();

			_diff = diff;
		}

		public UcItemDiffProperties(DataSetDiff diff, string title):base(title)
		{
			// This call is required by the Windows Forms Designer.
			InitializeComponent();

			_properties1 = new NameValueCollection();
			_properties2 = new NameValueCollection();

			_diff = diff;
		}
		#endregion
		
		#region "Common Methods"
		/// <summary>
		/// All three arguments are checked before anything is changed, so a null argument leaves
		/// the old data and view in place.
		/// </summary>
		public void SetData(DataRow data1, DataRow data2, DataSetDiff diff)
		{
			int i;
			string valueString;
			
			if (data1 == null)
				throw new ArgumentNullException("data1");
			
			if (data2 == null)
				throw new ArgumentNullException("data2");
			
			if (diff == null)
				throw new ArgumentNullException("diff");

			_diff = diff;

			_properties1.Clear();
			
			// Null cells show the NULL text and database nulls the DBNULL text, both inherited, so
			// neither reads as an empty value.
			for (i = 0; i < data1.ItemArray.Length; i++ )
			{
				if (data1[i] == null)
					valueString = NULL;
				else
					if (data1[i] == System.DBNull.Value)
						valueString = DBNULL;
					else
						valueString = data1[i].ToString();

				_properties1.Add(data1.Table.Columns[i].ColumnName, valueString);
			}


			_properties2.Clear();
			
			for (i = 0; i < data2.ItemArray.Length; i++ )
			{
				if (data2[i] == null)
					valueString = NULL;
				else
					if (data2[i] == System.DBNull.Value)
						valueString = DBNULL;
					else
						valueString = data2[i].ToString();

				_properties2.Add(data2.Table.Columns[i].ColumnName, valueString);
			}

			SetData();
		}


		#endregion

		#region "Dispose Handler"
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose (disposing);
		}
		#endregion

		#region "Auto generated code"
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			// 
			// UcItemDiffProperties
			// 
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
			// UcItemDiffProperties
			// 
			this.Name = "UcItemDiffProperties";
			this.ResumeLayout(false);

		}
		#endregion

		#region "Protected Methods"
		protected override void UpdateView()
		{
			bool isBool;
			bool isEqual;
			string name;
			int notCommonCount = 0;
            
			lblTitle.Text = _title;
			// An empty title hides the label instead of leaving a blank strip.
			if (lblTitle.Text.Length == 0)
			{
				lblTitle.Visible = false;
			}
			else
			{
				lblTitle.Visible = true;
			}
			// The old controls are disposed, not only removed, so their handles are freed.
			for (int i = panelMain.Controls.Count - 1; i >= 0; i--)
			{
				panelMain.Controls[i].Dispose();
			}
			panelMain.Controls.Clear();
			
			// _properties1

			int x = 568 - 80;

			// Each left name gets row i at PROPERTYTOP + i * 18, and its right counterpart shares
			// that row at left x, which is 568 - 80 = 488.
			for (int i = 0; i < _properties1.Count; i++)
			{
				name = _properties1.GetKey(i);

				// Whether a row is Boolean is judged from the left value alone, ignoring case; if
				// the right value is then, say, "1", its check box shows unchecked.
				isBool = ((_properties1[i].ToLower()=="true" || _properties1[i].ToLower()=="false"));
				// Equal means the right row has the name and the two texts match ignoring case, so
				// "True" against "true" counts as equal and stays black.
				isEqual = (_properties2[name] != null) && (_properties1[name].ToLower() == _properties2[name].ToLower());
				
				if (isBool)
				{
					// Cleared before each check box so OnCheckStateChanged starts ready to undo
					// the first user toggle.
					isUpdate = false;
					CreateCheckBox("chk" + name + "1", name, PROPERTYTOP + (i * 18), PROPERTYNAMELEFT, PROPERTYVALUELEFT, (_properties1[i].ToLower() == "true"), isEqual, true);
				}
				else
				{
					CreateTextBox(i, _properties1.GetKey(i), _properties1.GetKey(i) + "1", _properties1[i], PROPERTYTOP + (i * 18), PROPERTYNAMELEFT, PROPERTYVALUELEFT, isEqual, true);
				}


				// A name the left row has and the right lacks leaves the right column blank;
				// notCommonCount counts these rows.
				if (_properties2[name] != null)
				{
					if (isBool)
					{
						isUpdate = false;
						// Right-hand controls pass false for the label, so only the left column
						// shows the name.
						CreateCheckBox("chk" + name + "2", name, PROPERTYTOP + (i * 18), 0, x, (_properties2[name].ToLower() == "true"), isEqual, false);
					}
					else
					{
						CreateTextBox(i, name, name + "2", _properties2[name], PROPERTYTOP + (i * 18), 0, x, isEqual, false);
					}
				}
				else
				{
					// notCommonCount counts the left rows that have no right value.
					notCommonCount++;
				}
			}
			
			// _properties2: names only the right row has go below every left row, one row each.
			int row = _properties1.Count;
			for (int i =0; i < _properties2.Count; i++)
			{
				// A name only the right row has is always drawn in red.
				isEqual = false;
				name = _properties2.GetKey(i);

				// Names the left row also has were already drawn beside it in the first loop.
				if (_properties1[name] == null)
				{
					isBool = ((_properties2[i].ToLower()=="true" || _properties2[i].ToLower()=="false"));
					
					if (isBool)
					{
						isUpdate = false;
						// With three left rows, the first right-only name sits at top 8 + 3 * 18 = 62.
						CreateCheckBox("chk" + name + "2", name, PROPERTYTOP + row * 18, 0, x, (_properties2[i].ToLower()=="true"), isEqual, true);
					}
					else
					{
						CreateTextBox(i, name, name + "2", _properties2[i], PROPERTYTOP + row * 18, 0, x, isEqual, true);
					}
					// row advances only for right-only names, so they stack with no gaps between
					// them.
					row++;
				}
			}
			

			//for debug
			foreach (Control c in panelMain.Controls)
			{
				if (c is TextBox)
				{
					System.Console.WriteLine(c.Name + " " + c.Top + " : " + c.Left + " _ " + c.Width);
				}
			}
		}


		/// <summary>
		/// Adds a name label and a check box on one line. The label is filled in only when
		/// isVisibleLabel is true, and a difference turns only that label red.
		/// </summary>
		private void CreateCheckBox(string name, string text, int top, int labelLeft, int left, bool value, bool isEqual, bool isVisibleLabel)
		{
			Label lblName	 = new Label();
			CheckBox chk	 = new CheckBox();

			chk.Name                = name;
			if (isVisibleLabel)
			{
				lblName.Name			= "lbl" + name;
				lblName.Text			= text;
				lblName.Left			= labelLeft;
				lblName.Height			= PROPERTYHEIGHT;
				lblName.Width			= UcItemDiffProperties.PROPERTYNAMEWIDTH;
				lblName.Top				= top;
				lblName.TextAlign		= ContentAlignment.MiddleLeft;
			}
			// 
			// chk
			// 
			chk.Text				= "";
			chk.CheckAlign			= ContentAlignment.MiddleLeft;
			chk.Left				= left;
			chk.Height				= PROPERTYHEIGHT;
			chk.Width				= 192;
			chk.Top					= top;				
			if (!isEqual)
			{
				if (isVisibleLabel)
					lblName.ForeColor = Color.Red;
			}
			// Checked is set before the handler is attached, so the starting value does not pass
			// through OnCheckStateChanged.
			chk.Checked				= value;

			panelMain.Controls.Add(lblName);
			panelMain.Controls.Add(chk);
            
			lblName.SendToBack();

			chk.CheckStateChanged += new EventHandler(OnCheckStateChanged);
		}

		/// <summary>
		/// Shows the value in a Label named "txt" plus name. A difference turns the value red and,
		/// when the name label is shown, the name too.
		/// </summary>
		private void CreateTextBox(int index, string labelText, string name, string value, int top, int labelLeft, int valueLeft, bool isEqual, bool isVisibleLabel)
		{
			Label lblName = new Label();
			Label lblValue = new Label();

			if (isVisibleLabel)
			{
				lblName.Name			= "lbl" + name;
				lblName.Text			= labelText;
				lblName.Left			= labelLeft;
				lblName.Height			= PROPERTYHEIGHT;
				lblName.Width			= UcItemDiffProperties.PROPERTYNAMEWIDTH;
				lblName.Top				= top;
				lblName.TextAlign		= ContentAlignment.MiddleLeft;
			}
			// 
			// lblValue
			// 
			lblValue.Name			= "txt" + name;
			lblValue.Text			= value;
			lblValue.Left			= valueLeft;
			lblValue.Height			= PROPERTYHEIGHT;
			lblValue.Top			= top;
			lblValue.BorderStyle	= BorderStyle.None;
			lblValue.Width			= UcItemDiffProperties.PROPERTYVALUEWIDTH;
			if (!isEqual)
			{
				if (isVisibleLabel)
					lblName.ForeColor = Color.Red;
				lblValue.ForeColor = Color.Red;
			}

			panelMain.Controls.Add(lblName);
			panelMain.Controls.Add(lblValue);
            
			lblName.SendToBack();
		}

		/// <summary>
		/// Undoes a user toggle. The click flips Checked while isUpdate is false, so the handler
		/// sets isUpdate and flips it back. That second change arrives with isUpdate true and only
		/// clears it, leaving the box as it was drawn.
		/// </summary>
		private void OnCheckStateChanged(object sender, EventArgs e)
		{
			if (sender is CheckBox)
			{
				if (!isUpdate)
				{
					isUpdate = true;
					((CheckBox)sender).Checked = !((CheckBox)sender).Checked; 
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

/*
 * Lists one set of name and value pairs down a single column. The collection, array and DataRow
 * overloads of SetData load _properties and call the base SetData(). UpdateView rebuilds the panel
 * from _properties. Values reading "true" or "false" become check boxes, and the rest become a
 * name label and a read-only text box on row i. Check boxes are display only, as
 * OnCheckStateChanged reverts each user toggle.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections.Specialized;
using System.Windows.Forms;

namespace DbDiff.WinClient.Forms.DbItems
{
	public class UcItemProperties : UcItemPropertiesBase
	{
		#region "Attributes"
		protected NameValueCollection _properties;
		#endregion

		#region "Acessors"
		public NameValueCollection Properties
		{
			get { return _properties; }
			set { _properties = value; }
		}
		#endregion

		#region "Constructors"
		public UcItemProperties()
		{
			// This call is required by the Windows Forms Designer.
			InitializeComponent();
            
			_properties = new NameValueCollection();
		}
		
		public UcItemProperties(string title) : base(title)
		{
			// This call is required by the Windows Forms Designer.
			InitializeComponent();
            
			_properties = new NameValueCollection();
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
		}
		#endregion
	
		#region "Common Methods"
		public void SetData(NameValueCollection properties)
		{
			// The caller's collection is kept, not copied, so a later SetData with arrays or a
			// DataRow clears and refills that same collection.
			_properties = properties;
			SetData();
		}

		public void SetData(string[] names, string[] values)
		{
			// Null, empty or unequal-length arrays throw before the collection is touched; two
			// names with three values, for example, fail here.
			if ((names == null) || (values == null) || (names.Length == 0) || (values.Length == 0) || (names.Length != values.Length))
			{
				throw new ApplicationException ("ERROR: Invalid data! (UcItemProperties.SetData)");
			}
			
			_properties.Clear();
			for (int i =0; i < names.Length; i++)
			{
				// NameValueCollection joins repeated keys, so names {"A","A"} with values
				// {"1","2"} give one row A showing "1,2".
				_properties.Add(names[i], values[i]);
			}
			SetData();
		}

		public void SetData(DataRow data)
		{
			string valueString;
            
			if (data == null)
				throw new ArgumentNullException("data");

			_properties.Clear();
			
			for (int i = 0; i < data.ItemArray.Length; i++ )
			{
				// Null cells show the NULL text and database nulls the DBNULL text, both inherited
				// from the base class.
				if (data[i] == null)
					valueString = NULL;
				else
					if (data[i] == System.DBNull.Value)
						valueString = DBNULL;
					else
						valueString = data[i].ToString();

				_properties.Add(data.Table.Columns[i].ColumnName, valueString);
			}

			SetData();
		}

		public void SetData(DataTable data)
		{
			throw new NotImplementedException("ERROR: UcItemProperties.SetData(DataTable) is not implemented!");
		}

		public void SetData(DataView data)
		{
			throw new NotImplementedException("ERROR: UcItemProperties.SetData(DataView) is not implemented!");
		}
		#endregion
	
		#region "Protected Methods"
		protected override void UpdateView()
		{
			lblTitle.Text = _title;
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
			
			for (int i = 0; i < _properties.Count; i++)
			{
                // The test ignores case, so "True" and "FALSE" both become check boxes.
                if (_properties[i].ToLower() == "true" || _properties[i].ToLower() == "false")
                {
					// Cleared before each check box so OnCheckStateChanged starts ready to undo
					// the first user toggle.
					isUpdate = false;
					CheckBox chkBox = new CheckBox();

					chkBox.Name				= "chk" + _properties.Keys[i];
					// 
					// chkBox
					// 
					chkBox.Text				= _properties.GetKey(i);
					chkBox.Left				= PROPERTYNAMELEFT;
					chkBox.Height			= PROPERTYHEIGHT;
					chkBox.Width			= 188;
					// Row i sits at PROPERTYTOP + i * 18 whichever kind of control it gets, so
					// rows keep the collection's order.
					chkBox.Top				= PROPERTYTOP + i * 18;
					chkBox.CheckAlign		= ContentAlignment.MiddleRight;
					
					chkBox.Checked			= (_properties[i].ToLower() == "true");

					chkBox.CheckStateChanged += new EventHandler(OnCheckStateChanged);

					panelMain.Controls.Add(chkBox);
                }
                else
                {
                    Label lblName = new Label();
					// 
					// lblName
					// 
					lblName.Name			= "lbl" + _properties.Keys[i];
					lblName.Text			= _properties.GetKey(i);
					lblName.Left			= PROPERTYNAMELEFT;
					lblName.Height			= PROPERTYHEIGHT;
					lblName.Width			= 168;
					lblName.Top				= PROPERTYTOP + i * 18;
					lblName.TextAlign		= ContentAlignment.MiddleLeft;

                    TextBox txtValue = new TextBox();
					// 
					// txtValue
					// 
					txtValue.Name			= "txt" + _properties.Keys[i];
					txtValue.Text			= _properties[i];
					txtValue.Left			= PROPERTYVALUELEFT;
					txtValue.Height			= PROPERTYHEIGHT;
					txtValue.Top			= PROPERTYTOP + i * 18;
					// Read-only and borderless, the box shows the value and still lets it be
					// selected and copied.
					txtValue.ReadOnly		= true;
					txtValue.BorderStyle	= BorderStyle.None;
					txtValue.Anchor			= AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

					// Width fills the panel minus an 8-pixel margin, and the right anchor keeps it
					// stretched; a 400-wide panel with the value column at 176 gives 216.
					txtValue.Width			= panelMain.Width - txtValue.Left - 8;

                    panelMain.Controls.Add(lblName);
                    panelMain.Controls.Add(txtValue);
                }
			}
		}
		
		/// <summary>
		/// Same revert as in the diff view: a user toggle is flipped back, and the flip-back event
		/// only clears isUpdate.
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

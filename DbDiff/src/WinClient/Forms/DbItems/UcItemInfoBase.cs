/*
 * The base detail panel is built from one item row. Init takes the schema from column 0 and the
 * name from column 1, and shows the "Window..." button when asked. Clicking that button calls
 * ShowForm, which subclasses must override because the base version throws.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
namespace DbDiff.WinClient.Forms.DbItems
{
	/// <summary>
	/// Summary description for UcItemInfoBase.
	/// </summary>
	public class UcItemInfoBase : UcDbDiffBase
	{
		protected System.Data.DataRow _itemInfoRow;
		protected bool _windowButton;
		protected string	_schema;
		protected string	_name;
		private System.Windows.Forms.Button btnOpenWindow;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		internal UcItemInfoBase()
		{
			InitializeComponent();
			_itemInfoRow = null;
			_schema = string.Empty;
			_name = string.Empty;
		}
		public UcItemInfoBase(System.Data.DataRow itemInfoRow,bool windowButton):base()
		{

			InitializeComponent();
			_itemInfoRow = itemInfoRow;
			Init (itemInfoRow ,windowButton);
		}
		/// <summary>
		/// Can be called again to rebind the control to another row. Schema and name are reset to
		/// empty first, so a null row or DBNull values leave them empty.
		/// </summary>
		public void Init (System.Data.DataRow itemInfoRow,bool windowButton)
		{
			_schema = string.Empty;
			_name = string.Empty;
			_windowButton = windowButton ;
			_itemInfoRow = itemInfoRow;
			this.btnOpenWindow.Visible  = _windowButton;
			if (itemInfoRow != null)
			{
				// Reading by index requires the row to have at least two columns, with schema
				// first and name second.
				if (itemInfoRow[0] != null && itemInfoRow[0] != System.DBNull.Value)
					_schema = itemInfoRow[0].ToString();
				if (itemInfoRow[1] != null && itemInfoRow[1] != System.DBNull.Value)
					_name = itemInfoRow[1].ToString();
			}
		}


		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.btnOpenWindow = new System.Windows.Forms.Button();
			this.panelMain.SuspendLayout();
			this.panelButton.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelMain
			// 
			this.panelMain.Controls.Add(this.btnOpenWindow);
			this.panelMain.Name = "panelMain";
			// 
			// panelButton
			// 
			this.panelButton.Name = "panelButton";
			// 
			// btnOk
			// 
			this.btnOk.Name = "btnOk";
			// 
			// btnCancel
			// 
			this.btnCancel.Name = "btnCancel";
			// 
			// btnModify
			// 
			this.btnModify.Name = "btnModify";
			// 
			// btnDelete
			// 
			this.btnDelete.Name = "btnDelete";
			// 
			// btnNew
			// 
			this.btnNew.Name = "btnNew";
			// 
			// btnClose
			// 
			this.btnClose.Name = "btnClose";
			// 
			// btnOpenWindow
			// 
			this.btnOpenWindow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOpenWindow.Location = new System.Drawing.Point(400,8);
			this.btnOpenWindow.Name = "btnOpenWindow";
			this.btnOpenWindow.TabIndex = 0;
			this.btnOpenWindow.Text = "Window...";
			this.btnOpenWindow.Click += new System.EventHandler(this.btnOpenWindow_Click);
			// 
			// UcItemInfoBase
			// 
			this.Name = "UcItemInfoBase";
			this.panelMain.ResumeLayout(false);
			this.panelButton.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	
		#region Eventhandling
		private void btnOpenWindow_Click(object sender, System.EventArgs e)
		{
			ShowForm();
		}
		#endregion

		#region Methods
		/// <summary>
		/// The button's Click handler calls this. Without an override, clicking "Window..." throws
		/// NotImplementedException.
		/// </summary>
		protected virtual void ShowForm ()
		{
			throw new NotImplementedException ("ERROR: ShowForm() is not implemented!");
		}
		#endregion
	}
}

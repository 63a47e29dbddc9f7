using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using DbDiff.DbDiffWinClient.DiffControl;
using DbDiff.Common;

namespace DbDiff.DbDiffWinClient.Forms
{
	/// <summary>
	/// WindowsForm providing interface showing Database object information
	/// </summary>
	public class ucItemInfoBase:DbDiff.DbDiffWinClient.Forms.ucDbDiffBase
	{
		#region Main

		/// <summary>
		/// Binds no row, so schema and name stay empty until Init is called.
		/// </summary>
		internal ucItemInfoBase()
		{
			InitializeComponent();
			_itemInfoRow = null;
			_schema=String.Empty;
			_name=String.Empty;
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="itemInfoRow">Data row with database object information.
		/// First row cell schema name is supposed to contain database schema name
		/// Second row cell schema name is supposed to contain database name</param>
		/// <param name="windowButton">Specifies if control button to open external window is visible</param>
		public ucItemInfoBase(DataRow itemInfoRow, bool windowButton)
		{
			InitializeComponent();

			//Data
			_itemInfoRow = itemInfoRow;
			Init(itemInfoRow, windowButton);
		}

		/// <summary>
		/// Can be called again to rebind the panel to another row; schema and name are reset first
		/// so nothing from an earlier row survives.
		/// </summary>
		public void Init(DataRow itemInfoRow, bool windowButton)
		{
			_schema=String.Empty;
			_name=String.Empty;
			_windowButton=windowButton;
			_itemInfoRow = itemInfoRow;
			btnOpenWindow.Visible=_windowButton;
			// A null row leaves schema and name empty; any other row needs at least two columns or
			// the indexer throws.
			if(itemInfoRow!=null)
			{
				// Null and DBNull cells keep the empty string instead of becoming text.
				if(itemInfoRow[0]!=null && itemInfoRow[0]!=System.DBNull.Value)
					_schema = itemInfoRow[0].ToString();
				if(itemInfoRow[1]!=null && itemInfoRow[1]!=System.DBNull.Value)
					_name = itemInfoRow[1].ToString();
			}
		}

		#endregion

		#region WinForms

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
		#endregion

		#region Data members

		/// <summary>
		/// Contains information about database object within information row, lobe of several columns
		/// First two columns should represent database schema name and database object name
		/// </summary>
		protected DataRow _itemInfoRow;
		/// <summary>
		/// Schema name of database object, taken from the first coulun of data information row
		/// </summary>
		protected string _schema;
		/// <summary>
		/// Name of the database object taken from the second column of data information row
		/// </summary>
		protected string _name;
		/// <summary>
		/// Specifies whether button to open window form external window is shown/visible
		/// </summary>
		protected bool _windowButton;
		#endregion
	
		#region Winform methods

		private void btnOpenWindow_Click(object sender, EventArgs e)
		{
			ShowForm();
		}

		/// <summary>
		/// Specifies action of clicking button to open external window of database object content information
		/// </summary>
		protected virtual void ShowForm()
		{
			// Subclasses that pass windowButton as true must override this, since the base throws
			// when the button is clicked.
			throw new NotImplementedException("ERROR: ShowForm() is not implemented!");
		}

		#endregion

		#region Winforms columns

		private Button btnOpenWindow;
		private Container components;

		#region WinForms

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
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
			this.btnOpenWindow.Location = new System.Drawing.Point(400, 8);
			this.btnOpenWindow.Name = "btnOpenWindow";
			this.btnOpenWindow.TabIndex = 0;
			this.btnOpenWindow.Text = "Window...";
			this.btnOpenWindow.Click += new System.EventHandler(this.btnOpenWindow_Click);
			// 
			// ucItemInfoBase
			// 
			this.Name = "ucItemInfoBase";
			this.panelMain.ResumeLayout(false);
			this.panelButton.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		#endregion

	}
}

/*
 * Shows the script of one database object from a single database in a colorizing code view. The
 * constructor runs the designer setup and then Init. Init can be called again later to point the
 * control at another row, database or object type. ShowForm builds a second copy from the stored
 * row, database and type and shows it modally.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DbDiff.Common.Model;
using DbDiff.Common.Helper;

namespace DbDiff.WinClient.Forms.DbItems
{
	public class UcExecInfo : UcItemInfoBase
	{
		private  DatabaseInfo _database;
		private System.Windows.Forms.Label label1;
		private UcCodeColorize ucCodeColorize1;
		
		private DatabaseObjectTypes _dbobjectstable;

		public UcExecInfo(DataRow itemInfoRow, DatabaseInfo database, bool windowButton, DatabaseObjectTypes dbobjectstable):base(itemInfoRow, windowButton)
		{
			// This call is required by the Windows Forms Designer.
			InitializeComponent();
	
			Init(itemInfoRow, database, windowButton, dbobjectstable);
		}

		#region "Eventos"

		private void CharAdded(ScintillaNet.Scintilla pSender, int ch)
		{
		}

		#endregion

		#region "Common Methods"
		
		public void Init(DataRow itemInfoRow, DatabaseInfo database, bool windowButton, DatabaseObjectTypes dbobjectstable)
		{
			base.Init(itemInfoRow, windowButton);
			
			_isButtons = false;
			_database = database;
			this._dbobjectstable = dbobjectstable;
			// With a null database the code view keeps whatever text it already had, while the
			// row, database and type are still stored.
			if (database != null)
			{
				this.ucCodeColorize1.SetText(this._database.DatabaseObjects.SqlScripting.Script(this._schema, this._name, dbobjectstable));
            }
		}


		#endregion

		#region "Protected Methods"
		
		protected override void ShowForm()
		{
			UcExecInfo uc = new UcExecInfo(_itemInfoRow, this._database, false, this._dbobjectstable);
			frmItemInfoForm frm = new frmItemInfoForm(uc);
			frm.ShowDialog();
		}

		#endregion

		#region Windows Form Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.ucCodeColorize1 = new DbDiff.WinClient.Forms.DbItems.UcCodeColorize();
			this.panelMain.SuspendLayout();
			this.panelButton.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelMain
			// 
			this.panelMain.Controls.Add(this.ucCodeColorize1);
			this.panelMain.Controls.Add(this.label1);
			this.panelMain.Name = "panelMain";
			this.panelMain.Controls.SetChildIndex(this.label1, 0);
			this.panelMain.Controls.SetChildIndex(this.ucCodeColorize1, 0);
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
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(80, 16);
			this.label1.TabIndex = 4;
			this.label1.Text = "Text";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ucCodeColorize1
			// 
			this.ucCodeColorize1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ucCodeColorize1.Location = new System.Drawing.Point(0, 0);
			this.ucCodeColorize1.Name = "ucCodeColorize1";
			this.ucCodeColorize1.Size = new System.Drawing.Size(488, 288);
			this.ucCodeColorize1.TabIndex = 5;
			// 
			// UcExecInfo
			// 
			this.Name = "UcExecInfo";
			this.panelMain.ResumeLayout(false);
			this.panelButton.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}

/*
 * Shows one database object as a side-by-side diff of its script from the left database against
 * its script from the right database. The constructor and Init both go through DiffViewInit.
 * DiffViewInit asks each side's SqlScripting for a script, using the schema and name the base
 * class read from the item row and the object type fixed at construction. ShowForm opens the same
 * object in a modal window by building a second copy of this control.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DbDiff.Common.Model;
using DbDiff.Common.Helper;

namespace DbDiff.WinClient.Forms.DbItems
{
	public class UcExecDiffInfo : UcItemInfoBase
	{

		private DiffControl.DiffView diffView;

		/// <summary>
		/// Object type passed to every Script call; it is set only in the constructor, so Init
		/// keeps the type the control was built with.
		/// </summary>
		private readonly DatabaseObjectTypes _dbobjectstable;
        
		private Databases _databases;


		public UcExecDiffInfo(DataRow itemInfoRow, Databases databases, bool windowButton, DatabaseObjectTypes dbobjectstable):base(itemInfoRow, windowButton)
		{
			// This call is required by the Windows Forms Designer.
			this.InitializeComponent();
	
			this._dbobjectstable = dbobjectstable;

			// Set only here, so a later Init leaves it as it is.
			_isButtons = false;

			this.DiffViewInit(databases);
		}

		private void DiffViewInit(Databases databases)
		{
			string scriptLeft = string.Empty;
			string scriptRight = string.Empty;

			this._databases = databases;

			// The view is emptied before scripting, so if either Script call throws it shows
			// nothing rather than the previous pair.
			this.diffView.Init(string.Empty, string.Empty);

			scriptLeft = this._databases.DatabaseLeft.DatabaseObjects.SqlScripting.Script(this._schema,this._name,this._dbobjectstable );
			scriptRight = this._databases.DatabaseRight.DatabaseObjects.SqlScripting.Script(this._schema,this._name,this._dbobjectstable );

			this.diffView.Init(scriptLeft, scriptRight);
		}

		#region "Common Methods"
		
		public void Init(DataRow itemInfoRow, Databases databases, bool windowButton)
		{
			base.Init(itemInfoRow, windowButton);

			this.DiffViewInit(databases);
		}
		#endregion
		#region "Protected Methods"
		
		protected override void ShowForm()
		{
			// The copy scripts both sides again in its own constructor rather than sharing this
			// view's text.
			UcExecDiffInfo uc = new UcExecDiffInfo(_itemInfoRow, this._databases, false, this._dbobjectstable);
			frmItemInfoForm frm = new frmItemInfoForm(uc);

			frm.ShowDialog();
		}

		#endregion

		#region "Dispose handler"
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
			}
			base.Dispose (disposing);
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.diffView = new DiffControl.DiffView();
			this.panelMain.SuspendLayout();
			this.panelButton.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelMain
			// 
			this.panelMain.Controls.Add(this.diffView);
			this.panelMain.Name = "panelMain";
			this.panelMain.Controls.SetChildIndex(this.diffView, 0);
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
			// diffView
			// 
			this.diffView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.diffView.Location = new System.Drawing.Point(8, 64);
			this.diffView.Name = "diffView";
			this.diffView.Size = new System.Drawing.Size(472, 216);
			this.diffView.TabIndex = 10;
			// 
			// UcExecDiffInfo
			// 
			this.Name = "UcExecDiffInfo";
			this.panelMain.ResumeLayout(false);
			this.panelButton.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}

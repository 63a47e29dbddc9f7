/*
 * Shows the SQL scripts of one database object from the left and right databases side by side in a
 * diff view. The constructor and Init both go through DiffViewInit, which scripts the object named
 * by the inherited _schema and _name from each database and loads both texts into diffView.
 * ShowForm builds a new copy from the stored row, databases and object table and shows it in a
 * modal dialog.
 */
using System.Data;
using System.Windows.Forms;
using DbDiff.Common;
using DbDiff.DatabaseObject;
using DiffControl;

namespace DbDiff.DbDiffWinClient.Forms
{
    public class ucExecDiffInfo : ucItemInfoBase
    {
        #region Private properties

        #region Controls
        private DiffView diffView;
        private System.ComponentModel.IContainer components = null;
        #endregion
        private Databases _databases;
        private dbObjectsTable _dbobjectstable;
        #endregion

        #region Constructors

        public ucExecDiffInfo(DataRow itemInfoRow, Databases databases, bool windowButton, dbObjectsTable dbobjectstable)
            : base(itemInfoRow, windowButton)
        {
            // diffView is created here, so this must run before DiffViewInit uses it.
            InitializeComponent();
            _dbobjectstable = dbobjectstable;
            _isButtons = false;
            DiffViewInit(databases);
        }
        #endregion

        #region Public functions
		
        private void DiffViewInit(Databases databases)
        {
            string scriptsLeft = string.Empty;
            string scriptsRight = string.Empty;

            _databases = databases;

            // Clearing first means that if scripting throws, the view is left empty rather than
            // showing the previous object's diff.
            diffView.Init(string.Empty, string.Empty);
            scriptsLeft = _databases.DatabaseLeft.DatabaseObjects.SqlScripting.Script(_schema, _name, _dbobjectstable);
            scriptsRight = _databases.DatabaseRight.DatabaseObjects.SqlScripting.Script(_schema, _name, _dbobjectstable);
            diffView.Init(scriptsLeft, scriptsRight);
        }

        #endregion
        #region Control events
        /// <summary>
        /// Rebinds to another row and database pair but keeps the object table given to the
        /// constructor.
        /// </summary>
        public void Init(DataRow itemInfoRow, Databases databases, bool windowButton)
        {
            base.Init(itemInfoRow, windowButton);
            DiffViewInit(databases);
        }
        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code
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
            // ucExecDiffInfo
            // 
            this.Name = "ucExecDiffInfo";
            this.panelMain.ResumeLayout(false);
            this.panelButton.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        protected override void ShowForm()
        {
            // Passes false for windowButton, so the copy in the dialog is built with that flag
            // off.
            ucExecDiffInfo uc = new ucExecDiffInfo(_itemInfoRow,_databases,false,_dbobjectstable);
            frmItemInfoForm frm = new frmItemInfoForm(uc);

            frm.ShowDialog();
        }

    }
}

using System;
using System.Drawing;
using System.Windows.Forms;
using DbDiff.Common.Helper;
using DbDiff.Common.Model;
using DbDiff.WinClient.Helper;
using System.ComponentModel;

namespace DbDiff.WinClient.Forms.Status
{
    partial class frmCompareStatus : System.Windows.Forms.Form
    {

        #region "Métodos desginer"

        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.GroupBox grpMain;
        private System.Windows.Forms.GroupBox grpTitle;
        private System.Windows.Forms.Label lblTitle;

        private System.Windows.Forms.TextBox txtCompareInfo;

        private void InitializeComponent()
        {
            this.btnClose = new System.Windows.Forms.Button();
            this.grpMain = new System.Windows.Forms.GroupBox();
            this.txtCompareInfo = new System.Windows.Forms.TextBox();
            this.grpTitle = new System.Windows.Forms.GroupBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.grpMain.SuspendLayout();
            this.grpTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(432, 312);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 23);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "Close";
            // 
            // grpMain
            // 
            this.grpMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.grpMain.Controls.Add(this.txtCompareInfo);
            this.grpMain.Location = new System.Drawing.Point(8, 48);
            this.grpMain.Name = "grpMain";
            this.grpMain.Size = new System.Drawing.Size(504, 256);
            this.grpMain.TabIndex = 2;
            this.grpMain.TabStop = false;
            // 
            // txtCompareInfo
            // 
            this.txtCompareInfo.BackColor = System.Drawing.Color.White;
            this.txtCompareInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtCompareInfo.Location = new System.Drawing.Point(3, 16);
            this.txtCompareInfo.Multiline = true;
            this.txtCompareInfo.Name = "txtCompareInfo";
            this.txtCompareInfo.ReadOnly = true;
            this.txtCompareInfo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtCompareInfo.Size = new System.Drawing.Size(498, 237);
            this.txtCompareInfo.TabIndex = 0;
            this.txtCompareInfo.Text = "";
            // 
            // grpTitle
            // 
            this.grpTitle.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.grpTitle.Controls.Add(this.lblTitle);
            this.grpTitle.Location = new System.Drawing.Point(8, 0);
            this.grpTitle.Name = "grpTitle";
            this.grpTitle.Size = new System.Drawing.Size(504, 48);
            this.grpTitle.TabIndex = 3;
            this.grpTitle.TabStop = false;
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblTitle.Location = new System.Drawing.Point(8, 8);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(488, 32);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "TITLE";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // frmCompareStatus
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(518, 342);
            this.Controls.Add(this.grpMain);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.grpTitle);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(432, 248);
            this.Name = "frmCompareStatus";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Compare databases";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmCompareStatus_Closing);
            this.Load += new System.EventHandler(this.frmCompareStatus_Load);

            this.grpMain.ResumeLayout(false);
            this.grpTitle.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

    }
}

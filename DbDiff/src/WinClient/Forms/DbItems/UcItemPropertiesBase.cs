/*
 * Base user control for property views: a title label docked at the top sits over an
 * auto-scrolling panel that fills the rest. Subclasses fill panelMain and override UpdateView,
 * which SetData calls; the constants give shared layout offsets and sizes.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace DbDiff.WinClient.Forms.DbItems
{
    public class UcItemPropertiesBase : UserControl
    {
        protected const int DIFF = 4;
        protected const int PROPERTYNAMELEFT = 8;
        protected const int PROPERTYTOP = 8;
        protected const int PROPERTYVALUELEFT = 180;
        protected const int PROPERTYVALUEWIDTH = 300;
        protected const int PROPERTYHEIGHT = 14;
        protected const string NULL = "NULL";
        protected const string DBNULL = "DBNULL";

        protected string _title;
        protected bool isUpdate;

        protected Container components;
        protected Label lblTitle;
        protected Panel panelMain;

        public UcItemPropertiesBase()
        {
            InitializeComponent();
            _title = string.Empty;
        }

        public UcItemPropertiesBase(string title)
        {
            InitializeComponent();
            _title = title;
        }

        /// <summary>
        /// Set data to view
        /// </summary>
        protected virtual void SetData()
        {
            UpdateView();
        }

        protected virtual void UpdateView()
        {
        }

        /// <summary>
        /// InitializeComponent never creates components, so it stays null unless a subclass assigns
        /// it; the check keeps Dispose from failing in that case.
        /// </summary>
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

        /// <summary>
        /// lblTitle is added after panelMain, so it docks first at the top and the fill panel takes
        /// the space below it.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelMain = new Panel();
            this.lblTitle = new Label();
            this.SuspendLayout();
            // 
            // panelMain
            // 
            this.panelMain.AutoScroll = true;
            this.panelMain.Dock = DockStyle.Fill;
            this.panelMain.Location = new Point(0, 23);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new Size(512, 353);
            this.panelMain.TabIndex = 0;
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = SystemColors.ActiveCaption;
            this.lblTitle.Dock = DockStyle.Top;
            this.lblTitle.ForeColor = SystemColors.ActiveCaptionText;
            this.lblTitle.Location = new Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(512, 23);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "TITLE";
            this.lblTitle.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // UcItemPropertiesBase
            // 
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.lblTitle);
            this.Name = "UcItemProperties";
            this.Size = new Size(512, 376);
            this.ResumeLayout(false);
        }
    }
}

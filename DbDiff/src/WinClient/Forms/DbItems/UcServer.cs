/*
 * Shows server-level properties of one database as a header plus a UcItemProperties details
 * control created in Init. UpdateFormData fills that control from the first row of the server raw
 * table. SetData can fill it instead from parallel arrays of names and values.
 */
using System.Windows.Forms;
using DbDiff.Common.Helper;
using DbDiff.Common.Model;

namespace DbDiff.WinClient.Forms.DbItems
{
    public class UcServer : UcDbItem
    {
        public UcServer(DatabaseInfo data)
        {
            InitializeComponent();
            Data = data;
            Init();
        }

        public UcServer()
        {
            InitializeComponent();
            Init();
        }

        private void Init()
        {
            HeaderVisible = true;
            DetailsControl = new UcItemProperties(string.Empty);

            Toolbar = null;
            CommandMenu = null;
            Title = "Server properties";
        }




        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            PanelHeader.SuspendLayout();
            SuspendLayout();
            // 
            // panelDetails
            // 
            PanelDetails.Name = "panelDetails";
            // 
            // panelHeader
            // 
            PanelHeader.Name = "panelHeader";
            // 
            // lblHeader
            // 
            LblHeader.Name = "lblHeader";
            LblHeader.Text = string.Empty;
            // 
            // UcServer
            // 
            Name = "UcServer";
            PanelHeader.ResumeLayout(false);
            ResumeLayout(false);
        }
        protected override void UpdateFormData()
        {
            LblHeader.Text = Title;

            ((UcItemProperties)DetailsControl).SetData(Data.GetRawDatatable(DatabaseObjectTypes.Server).Rows[0]);
        }

        public void SetData(string[] names, string[] values)
        {
            // Does nothing while no details control exists.
            if (DetailsControl != null)
                ((UcItemProperties)DetailsControl).SetData(names, values);
        }
    }
}

/*
 * Shows server properties of two compared databases side by side through a UcItemDiffProperties
 * control. UpdateFormData passes that control the first server row from each of the left and right
 * databases, together with the diff result. SetData does the same with rows the caller supplies.
 */
using System.Data;
using System.Windows.Forms;
using DbDiff.Common.DataAccess;
using DbDiff.Common.Helper;
using DbDiff.Common.Model;

namespace DbDiff.WinClient.Forms.DbItems
{
    public class UcServerDiff : UcDbItemDiff
    {
        public UcServerDiff(Databases data, string title)
        {
            InitializeComponent();
            // Init reads neither Data nor Title, so it can run before they are assigned. The title
            // reaches the label only in UpdateFormData.
            this.Init();
            this.Data = data;
            this.Title = title;
        }

       

        private void Init()
        {
            HeaderVisible = true;
            DetailsControl = new UcItemDiffProperties();

            Toolbar = null;
            CommandMenu = null;
           
        }




        protected override void UpdateFormData()
        {
            LblHeader.Text = Title;

            ((UcItemDiffProperties)DetailsControl).SetData(Data.DatabaseLeft.GetRawDatatable(
                DatabaseObjectTypes.Server).Rows[0],
                Data.DatabaseRight.GetRawDatatable(DatabaseObjectTypes.Server).Rows[0],
                Data.Diff);
        }

        public void SetData(DataRow data1, DataRow data2, DataSetDiff diff)
        {
            if (DetailsControl != null)
                ((UcItemDiffProperties)DetailsControl).SetData(data1, data2, diff);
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
        }
    }
}

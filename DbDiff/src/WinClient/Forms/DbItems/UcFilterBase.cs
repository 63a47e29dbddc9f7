using System.Drawing;
using System.Windows.Forms;


namespace DbDiff.WinClient.Forms.DbItems
{
	/// <summary>
	/// Base for filter panels, docked to the top at a fixed default height.
	/// </summary>
	public class UcFilterBase : System.Windows.Forms.UserControl
	{
		private const int DEFAULTHEIGHT = 64;

		public UcFilterBase()
		{
			// This call is required by the Windows Forms Designer.
			this.InitializeComponent();

			this.Dock = DockStyle.Top;
			this.Height = DEFAULTHEIGHT;
		}

		/// <summary>
		/// Derived filters can override this to report a different height.
		/// </summary>
		public virtual int GetDefaultHeight()
		{
			return DEFAULTHEIGHT;
		}

		#region Dispose Method
		/// <summary> Dispose the used resources </summary>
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
			// 
			// UcFilterBase
			// 
			this.Name = "UcFilterBase";
			this.Size = new System.Drawing.Size(592, 64);
		}
		#endregion
	}
}

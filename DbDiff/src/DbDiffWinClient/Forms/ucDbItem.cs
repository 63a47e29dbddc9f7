using System;
using System.Windows.Forms;
using DbDiff.DatabaseObject;

namespace DbDiff.DbDiffWinClient.Forms
{
    /// <summary>
    /// Item control whose Data holds a DatabaseInfo, or null.
    /// </summary>
    public class ucDbItem : ucDbItemBase
    {
        #region Constructors

        public ucDbItem()
        {
            InitializeComponent();
        }

        #endregion
        public override object Data
        {
            get { return (DatabaseInfo)_data; }
            set 
            {
                // Null is accepted so the data can be cleared. Any other type is rejected before
                // it is stored, so a value set through here always passes the getter's cast.
                if (value != null && !(value is DatabaseInfo))
                {
                    throw new ArgumentException("ERROR: Invalid data type!");
                }
                _data = value;
            }
        }

        #region Dispose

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

		#region Component Designer generated code
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion
    }
}

/*
 * A user control that shows a database's properties. Both constructors run the designer setup,
 * then Init, which adds a header and an ucItemProperties details panel with no toolbar or menus.
 * UpdateFormData fills that panel from the given DatabaseInfo.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DbDiff.Common;
using DbDiff.DatabaseObject;
using DbDiff.Dataset;

namespace DbDiff.DbDiffWinClient.Forms
{
	/// <summary>
	/// Database summary
	/// </summary>
	public class ucDatabase : DbDiff.DbDiffWinClient.Forms.ucDbItem
	{
		#region Main

		public ucDatabase(DatabaseInfo data) : base()
		{
			InitializeComponent();
			_data=data;
			Init();
		}

		public ucDatabase() : base()
		{
			InitializeComponent();
			Init();
		}

		private void Init()
		{
			_isHeaderVisible=true;
			detailsControl=new ucItemProperties(String.Empty);
			toolbar=null;
			contextMenu=null;
			commandMenu=null;
			_title="Database properties";
		}

		protected override void UpdateFormData()
		{
			// Only the first row of the Databases table is shown, so that table must have at least
			// one row.
			lblHeader.Text=_title;
			((ucItemProperties)detailsControl).SetData(((DatabaseInfo)_data).DatabaseObjects.DbObj.dtObjects.Tables[dbObjectsTable.Databases.ToString()].Rows[0]);
		}

		public void SetData(string[] names, string[] values)
		{
			// The call is skipped when no details panel is set.
			if(detailsControl!=null)
				((ucItemProperties)detailsControl).SetData(names, values);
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

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			// 
			// ucDatabase
			// 
		}
		#endregion

	}
}

/*
 * Shows a comparison of two databases. The Data setter accepts only a Databases object or null,
 * and stores it in both _data and the typed _customData. UpdateFormData makes the left and right
 * object tables read-only, GetDataRowCount counts the diff rows, and UpdateView places one details
 * control, or two side by side when detailsControl2 is set.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using DbDiff;
using DbDiff.Common;
using DbDiff.DatabaseObject;
using DbDiff.Dataset;
using DbDiff.Exeptions;

namespace DbDiff.DbDiffWinClient.Forms
{
	public class ucDbItemDiff : ucDbItemBase
	{
		protected Databases	 _customData;
		protected UserControl detailsControl2;			

		public override object Data
		{
			get{return _data;}
			set
			{
				// Null passes this check, so both fields can become null; GetDataRowCount then
				// reports no data.
				if(value != null && !(value is DbDiff.DatabaseObject.Databases))
					throw new ArgumentException("ERROR: Invalid data type!");
				_data =	 value;
				_customData = (DbDiff.DatabaseObject.Databases)_data;
			}
		}

		public ucDbItemDiff()
		{
			InitializeComponent();
			detailsControl2 = null;
		}

		#region Update view methods

		protected override void UpdateView()
		{
			base.UpdateView();

			// Relies on the base having already put the first details control into panelDetails.
			// With a second control, the first is docked left at half the panel width (380 of 760
			// px), and the second fills the remaining 380 px.
			if(detailsControl2 != null)
			{
				panelDetails.Controls[0].Dock = DockStyle.Left;
				panelDetails.Controls[0].Width = panelDetails.Width/2;
				panelDetails.Controls.Add(detailsControl2);
				detailsControl2.Dock = DockStyle.Fill;
				// Docking runs from the back of the z-order, so the Fill control goes to the front
				// to take only the space the left control leaves.
				detailsControl2.BringToFront();
			}
			else
			{		
				panelDetails.Controls[0].Dock = DockStyle.Fill;
			}
		}

		#endregion

		#region Update form data methods

		protected override void UpdateFormData()
		{
			lblHeader.Text = _title;
			if(_data != null)
			{
				foreach(DataTable dt in ((DbObjectsDs)((Databases)_data).DatabaseLeft.DatabaseObjects.DbObj.dtObjects).Tables)
				{
					dt.DefaultView.AllowDelete =  false;
					dt.DefaultView.AllowEdit =  false;
					dt.DefaultView.AllowNew = false;
				}
				foreach(DataTable dt in ((DbObjectsDs)((Databases)_data).DatabaseRight.DatabaseObjects.DbObj.dtObjects).Tables)
				{
					dt.DefaultView.AllowDelete =  false;
					dt.DefaultView.AllowEdit =  false;
					dt.DefaultView.AllowNew = false;
				}
			}
		}

		#endregion

		#region Get data methods

		protected override int GetDataRowCount()
		{
			// -1 marks missing data, so callers that test for more than zero rows treat it like an
			// empty diff.
			if(_data == null)
				return -1;
			return ((Databases)_data).Diff.Tables[0].Rows.Count;
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.panelHeader.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelHeader
			// 
			this.panelHeader.Name = "panelHeader";
			// 
			// lblHeader
			// 
			this.lblHeader.Name = "lblHeader";
			// 
			// panelDetails
			// 
			this.panelDetails.Name = "panelDetails";
			// 
			// ucDbItemDiff
			// 
			this.Name = "ucDbItemDiff";
			this.panelHeader.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion		
		#endregion
	}
}

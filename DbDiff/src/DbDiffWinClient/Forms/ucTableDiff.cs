/*
 * User control that shows table differences between two databases as a list with a details pane.
 * The list holds rows of the first table in the diff DataSet whose ObjectType equals the Table
 * type's text, and the row count uses the same filter. When the selected row changes, the details
 * pane is refreshed with a ucTableDiffInfo for that row, reusing the one already shown if there is
 * one.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DbDiff.Common;
using DbDiff.DatabaseObject;

namespace DbDiff.DbDiffWinClient.Forms
{
	/// <summary>
	/// Summary description for ucTableDiff.
	/// </summary>
	public class ucTableDiff : ucDbItemDiffListDetails
	{
		/// <summary>
		/// Only this constructor sets _data; with the other two, UpdateFormData leaves the list
		/// unfilled while _data is null.
		/// </summary>
		public ucTableDiff(Databases data, string title)
		{
			InitializeComponent();
			_data = data;
			Init(title);
        }

		public ucTableDiff(string title)
		{
			InitializeComponent();
			Init(title);
        }

		public ucTableDiff()
		{
			InitializeComponent();
			Init(string.Empty);
        }

		/// <summary>
		/// Header, list and details panes are shown and the filter is hidden; the toolbar and both
		/// menus are set to null.
		/// </summary>
		private void Init(string title)
		{
			_isHeaderVisible = true;
			_isListVisible = true;
			_isDetailsVisible = true;
			_isFilterVisible = false;
			this.toolbar = null;
			this.contextMenu = null;
			this.commandMenu = null; 
			this._title = title;
		}

	    protected override void UpdateDetailsFormData()
		{
			this.Cursor = Cursors.WaitCursor;
			string colName = "Name";
 
			try 
			{
				if (this._selectedRow != null)
				{
					string tableStr;
					string schemaStr;
					
					if (this._selectedRow[colName] != null &&
						this._selectedRow[colName] != DBNull.Value)
					{
						tableStr = this._selectedRow[colName].ToString();
					}
					if (this._selectedRow["SchemaName"] != null && 
						this._selectedRow["SchemaName"] != DBNull.Value)
					{
						schemaStr = this._selectedRow["SchemaName"].ToString();
					}
				}
				// An existing ucTableDiffInfo in the details panel is re-initialized with the new
				// row rather than replaced; otherwise a new one is assigned to detailsControl. The
				// row passed on may be null when nothing is selected.
				if (this.panelDetails.Controls.Count > 0 && this.panelDetails.Controls[0] is ucTableDiffInfo)
				{
					((ucTableDiffInfo)this.panelDetails.Controls[0]).Init(this._selectedRow, (Databases)this._data, false);
				}
				else
				{
					this.detailsControl = new ucTableDiffInfo(this._selectedRow, (Databases)this._data, false);
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
	    }

	    protected override void  UpdateFormData()
		{
			this.Cursor = Cursors.WaitCursor;
			try 
			{
				lblHeader.Text = _title;
				if (_data != null)
				{
					// The row filter reads ObjectType = '…' with the Table type's name, so only
					// table entries of the diff are listed.
					listControl.SetData(((Databases)_data).Diff.Tables[0], "ObjectType = '" + dbObjectsTable.Table.ToString() + "'", dbObjectsTable.Table);
				}
			}
			catch(Exception ex)
			{
				throw ex;
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		protected override int GetDataRowCount()
		{
			// Uses the same filter as UpdateFormData, so the count matches the rows the list
			// shows.
			return ((Databases)_data).Diff.Tables[0].Select("ObjectType = '" + dbObjectsTable.Table.ToString() + "'").Length;
		}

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

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.panelHeader.SuspendLayout();
			this.SuspendLayout();
			// 
			// listControl
			// 
			this.listControl.Name = "listControl";
			// 
			// panelList
			// 
			this.panelList.Location = new System.Drawing.Point(0, 80);
			this.panelList.Name = "panelList";
			this.panelList.Size = new System.Drawing.Size(760, 328);
			// 
			// splitterListDetails
			// 
			this.splitterListDetails.Location = new System.Drawing.Point(0, 408);
			this.splitterListDetails.Name = "splitterListDetails";
			// 
			// panelFilter
			// 
			this.panelFilter.Name = "panelFilter";
			this.panelFilter.Size = new System.Drawing.Size(760, 56);
			// 
			// detailsControl
			// 
			this.detailsControl.Name = "detailsControl";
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
			this.panelDetails.Location = new System.Drawing.Point(0, 412);
			this.panelDetails.Name = "panelDetails";
			this.panelDetails.Size = new System.Drawing.Size(760, 188);
			// 
			// ucTableDiff
			// 
			this.Name = "ucTableDiff";
			this.panelHeader.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}

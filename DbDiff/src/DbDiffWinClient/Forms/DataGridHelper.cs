using System;
using System.Windows.Forms;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using DbDiff.DbDiffWinClient.Controls;
using DbDiff.Dataset;

namespace DbDiff.DbDiffWinClient.Forms
{
	/// <summary>
	/// <c>DataGridHelper</c> 提供<see cref="System.Windows.Forms.DataGrid">DataGrid</see> 显示的辅助方法.
	/// </summary>
	public class DataGridHelper
	{
		public enum FirstColum
		{
			/// <summary>
			/// 显示全部列.
			/// </summary>
			All=-1,
			Second=1,
	

			
		}
		/// <summary>
		/// 为<see cref="DataTable">数据表</see> 创建<see cref="System.Windows.Forms.DataGridTableStyle"/>.
		/// </summary>
		/// <param name="data">要显示的<see cref="DataTable">数据表</see>.</param>
		/// <param name="pcol"><see cref="DataTable">数据表</see>的属性描述集合.</param>
		/// <param name="dgDbDiffList">用于计算列宽的<see cref="System.Windows.Forms.DataGrid"/>.</param>
		/// <param name="firstColumn"><see cref="FirstColum"/> 开始显示的列.</param>
		/// <returns>带有显示风格的<see cref="System.Windows.Forms.DataGridTableStyle"/>.</returns>
		public static DataGridTableStyle TableStyle(DataTable data,PropertyDescriptorCollection pcol,DataGrid dgDbDiffList, FirstColum firstColumn)
		{
			// The message table supplies column captions and its sample rows also count toward
			// column widths.
			DataSetErrorMsg dataMsg= new DataSetErrorMsg("cs");
			DataGridTableStyle tableStyle= new DataGridTableStyle();
			tableStyle.MappingName = data.TableName;
			tableStyle.RowHeadersVisible =false;
			tableStyle.AllowSorting=true;
			tableStyle.ReadOnly=false;
			DataGridColumnStyle cs ;
			
			string captionName="";
			
			// Comparison tables get a 20-pixel image column mapped to "Msg" first, so they must
			// contain a Msg column.
			if(ucDbDiffList.isDiff(data))
			{
				cs = new DataGridImageColumn(pcol["Msg" ]);
				cs.MappingName ="Msg" ;
				cs.HeaderText = string.Empty;
				cs.Width =20;
				tableStyle.GridColumnStyles.Add(cs);
			}

			int dataWidth,msgWidth;
			int i=0 ;
			foreach (DataColumn col in data.Columns) 
			{
				// Plain tables skip columns at or before the firstColumn index; with All (-1)
				// nothing is skipped. Comparison tables show every column.
				if((!ucDbDiffList.isDiff(data)& i> (int)firstColumn ) ||
					ucDbDiffList.isDiff(data)	)
					{
					captionName=GetCaptionName(dataMsg,data.TableName ,col.ColumnName ,col.Caption);
					// A caption of "false" in any letter case hides the column.
					if(captionName.ToLower()!="false")
					{
						if(col.DataType==typeof(bool ))
						{
							cs=new DataGridBoolColumn(pcol[ col.ColumnName ]);
							cs.ReadOnly=true;
						}
						else
						{
							cs = new DataGridROTextboxColumn(pcol[ col.ColumnName ]);
							cs.ReadOnly=true;
						}
						dataWidth= LongestField(dgDbDiffList,data.DefaultView,col.ColumnName ) ;
						// As in GetCaptionName, a data table with no message table adds no width.
						msgWidth= dataMsg.Tables.Contains( data.TableName ) ? LongestField(dgDbDiffList,dataMsg.Tables[ data.TableName ].DefaultView,col.ColumnName ) : 0;
						// The width is the larger of the data width and the message-table width,
						// so captions and sample texts both fit.
						cs.Width=(dataWidth>msgWidth?dataWidth:msgWidth);
						
						cs.MappingName = col.ColumnName ;
						cs.HeaderText = captionName;
						// Only SelectForCompare stays editable in the DataTable, so it can be
						// ticked from the grid.
						if(col.ColumnName.ToUpper()== "SELECTFORCOMPARE")
						{
							col.ReadOnly =false;
						}
						cs.ReadOnly=false;
						tableStyle.GridColumnStyles.Add(cs);	
					}
					}
				i++;
			}
			
			return tableStyle;
		}
		/// <summary>
		/// 从<c>dataMsg</c> 中取得列标题, 找不到时返回<c>defaultValue</c>.
		/// </summary>
		/// <param name="dataMsg">包含列标题的数据集.</param>
		/// <param name="tableName">表名.</param>
		/// <param name="columnName">列名.</param>
		/// <param name="defaultValue">找不到列标题时的默认值.</param>
		/// <returns>列标题.</returns>
		public static string GetCaptionName(DataSetErrorMsg dataMsg,string tableName ,string columnName	,string defaultValue)
		{
			// The given default is returned when either the table or the column is missing from
			// dataMsg.
			string captionName= defaultValue;
			if( dataMsg.Tables.Contains (tableName) &&		
				dataMsg.Tables[ tableName] .Columns .Contains(columnName))
			{
				captionName = dataMsg.Tables[ tableName] .Columns [ columnName].Caption;
			}
			return captionName;
		}

		/// <summary>
		/// 计算<c>data</c> 中<c>columnName</c> 列在
		/// <see cref="System.Windows.Forms.DataGrid">DataGrid</see> 中显示所需的最大宽度.
		/// </summary>
		/// <param name="dgDbDiffList"> <see cref="System.Windows.Forms.DataGrid">DataGrid</see>.</param>
		/// <param name="data">数据视图.</param>
		/// <param name="columnName">列名.</param>
		/// <returns>列宽(像素).</returns>
		public static int LongestField(DataGrid dgDbDiffList, DataView data,
			string columnName)
		{
			int LongestColumn = 0;
			int TotalRecords = data.Count;
			string ColumnData = "";
			int ColWidth = 0;
			Graphics gWin = dgDbDiffList.CreateGraphics();
		
			int cellWidth,f;
			
			// One space width is added as padding; with a space of 4 px and a longest text of 120
			// px the column becomes 124 px.
			SizeF sizeSpace= gWin.MeasureString(" ",dgDbDiffList.Font );
			cellWidth = Convert.ToInt32(Math.Ceiling(sizeSpace.Width ));

			SizeF sizeColName= gWin.MeasureString(columnName,dgDbDiffList.Font );
			// The starting width is the column name, so an empty view still fits its name.
			LongestColumn = Convert.ToInt32(Math.Ceiling(sizeColName.Width));
			//
			//   Loop through all rows, identifying the length in pixels of
			//   the longest field in this range.
			//
			for (f = 0; f < TotalRecords; f++)
			{
				// DBNull turns into an empty string and is measured as zero width.
				ColumnData =data[ f][columnName].ToString();
				ColWidth =Convert.ToInt32(Math.Ceiling(gWin.MeasureString(ColumnData,dgDbDiffList.Font ).Width ) );
				//      Compare width of this field to the longest one found so far.
				//
				if (ColWidth > LongestColumn)
				{
					LongestColumn = ColWidth;
				}
			}
			gWin.Dispose();
			return LongestColumn+cellWidth;

		}
	}
}

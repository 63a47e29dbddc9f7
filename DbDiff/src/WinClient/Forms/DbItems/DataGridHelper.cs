/*
 * Builds a DataGridTableStyle so that a DataGrid shows a DataTable's columns with captions and
 * with widths fitted to their content. When UcDbDiffList.isDiff reports a diff table, an image
 * column bound to Msg comes first and every data column is considered; otherwise columns up to the
 * firstColumn index are skipped. Captions come from ErrorMessageTables through GetCaptionName.
 * Each width is the larger of the widest value in the data and in the matching message table, both
 * measured by LongestField.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DbDiff.Common.DataAccess;
using DbDiff.WinClient.Controls;

namespace DbDiff.WinClient.Forms.DbItems
{
    public class DataGridHelper
    {
        /// <summary>
        /// Values are compared with the zero-based column index, so All (-1) keeps index 0 onward
        /// and Second (1) keeps index 2 onward.
        /// </summary>
        public enum FirstColum
        {
            All = -1,
            Second = 1
        }

        public static DataGridTableStyle TableStyle(DataTable data, System.ComponentModel.PropertyDescriptorCollection pcol, DataGrid dgDbDiffList, FirstColum firstColumn)
        {
            ErrorMessageTables dataMsg = new ErrorMessageTables();

            DataGridTableStyle ts = new DataGridTableStyle();
            ts.MappingName = data.TableName;
            ts.RowHeadersVisible = false;
            ts.AllowSorting = true;
            ts.ReadOnly = false;

            DataGridColumnStyle myColumns;
            
            if (UcDbDiffList.isDiff(data))
            {
                myColumns = new DataGridImageColumn(pcol["Msg"])
                {
                    MappingName = "Msg",
                    HeaderText = string.Empty,
                    Width = 20
                };

                ts.GridColumnStyles.Add(myColumns);
            }

            string caption;
            int colNo = 0;
            foreach (DataColumn column in data.Columns)
            {
                // & binds tighter than |, so this reads (not diff and colNo > firstColumn) or
                // diff; e.g. with Second, columns 0 and 1 fail and column 2 passes.
                if ((!UcDbDiffList.isDiff(data)) & colNo > (int)firstColumn | (UcDbDiffList.isDiff(data)))
                {
                    caption = GetCaptionName(dataMsg, data.TableName, column.ColumnName, column.Caption);
                    
                    // The test ignores case, so a caption of false in any casing hides the column,
                    // while colNo still advances.
                    if (caption.ToLower() != "false")
                    {
                        if (column.DataType == typeof(Boolean))
                        {
                            myColumns = new DataGridBoolColumn(pcol[column.ColumnName])
                            {
                                ReadOnly = true
                            };
                        }
                        else
                        {
                            myColumns = new DataGridROTextboxColumn(pcol[column.ColumnName])
                            {
                                ReadOnly = true
                            };
                        }

                        int dataWidth = LongestField(dgDbDiffList, data.DefaultView, column.ColumnName);

                        // As in GetCaptionName, a table not in ErrorMessageTables (-1) adds no width.
                        int i = dataMsg.FindIndexByName(data.TableName);
                        int messageWidth = i > -1 ? LongestField(dgDbDiffList, dataMsg.Tables[i].DefaultView, column.ColumnName) : 0;

                        // The wider of the two measurements is used so that neither data rows nor
                        // message rows are clipped.
                        myColumns.Width = dataWidth > messageWidth ? dataWidth : messageWidth;

                        myColumns.MappingName = column.ColumnName;
                        myColumns.HeaderText = caption;

                        if (column.ColumnName.ToUpper() == "SELECTFORCOMPARE")
                        {
                            column.ReadOnly = false;
                        }

                        // This replaces the ReadOnly = true set in the initializers above, so
                        // every added style ends with ReadOnly false.
                        myColumns.ReadOnly = false;
                        ts.GridColumnStyles.Add(myColumns);
                    }
                }

                colNo++;
            }

            return ts;
        }

        public static string GetCaptionName(ErrorMessageTables dataMsg, string tableName, string columnName, string defaultValue)
        {
            // Falls back to defaultValue unless the table is in ErrorMessageTables and has a
            // column of that name.
            string caption = defaultValue;
            int i = dataMsg.FindIndexByName(tableName);

            if (i > -1)
            {
                if (dataMsg.Tables[i].Columns.Contains(columnName))
                {
                    caption = dataMsg.Tables[i].Columns[columnName].Caption;
                }
            }

            return caption;
        }

        /// <summary>
        /// Returns a pixel width in the grid's font: the widest of the column name and every row's
        /// text, each rounded up, plus one space's width. For example, widths of 40.2 and 57.3 give
        /// 58, and a space of 4 gives 62. An empty view yields only the name's width plus the
        /// space.
        /// </summary>
        public static int LongestField(DataGrid dgDbDiffList, DataView data, string columnName)
        {
            int maxLength = 0;
            int rows = data.Count;
            string content = string.Empty;
            int screenLenght = 0;
            var g = dgDbDiffList.CreateGraphics();

            int charw = Convert.ToInt32(Math.Ceiling(g.MeasureString(" ", dgDbDiffList.Font).Width));

            maxLength = Convert.ToInt32(Math.Ceiling(g.MeasureString(columnName, dgDbDiffList.Font).Width));

            for (int n = 0; n < rows; n++)
            {
                content = data[n][columnName].ToString();
                screenLenght = Convert.ToInt32(Math.Ceiling(g.MeasureString(content, dgDbDiffList.Font).Width));

                if (screenLenght > maxLength)
                {
                    maxLength = screenLenght;
                }
            }

            g.Dispose();
            return maxLength + charw;
        }
    }
}

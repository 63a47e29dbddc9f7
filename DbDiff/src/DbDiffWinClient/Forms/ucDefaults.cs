using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Xml.Serialization;
using System.Drawing.Imaging;
using DbDiff.Common;
using DbDiff.DatabaseObject;

namespace DbDiff.DbDiffWinClient.Forms
{
	/// <summary>
	/// Formulario de visualizacion de los valores por defecto de la base de datos.
	/// </summary>
	public class ucDefaults : ucExec
	{
		/// <summary>
		/// Constructor de formulario de visualizacion de valores por defecto.
		/// </summary>
		/// <param name="data">Datos de la base de datos a tratar.</param>
		/// <param name="title">Titulo del frame de objetos para la ecibicion del
		/// nombre de la base de datos.</param>
		public ucDefaults(DatabaseInfo data, string title) : base(data, title, dbObjectsTable.dtDefaults)
		{
			//
			// Necesario para admitir el Diseñador de Windows Forms
			//
			InitializeComponent();
		}

		#region Carga de datos de la grilla

		/// <summary>
		/// Rellena los datos del formulario con los datos de la base de datos.
		/// </summary>
		protected override void UpdateFormData()
		{
			Cursor = Cursors.WaitCursor;
			try
			{
				// The header is set even when _data is null, so the title still shows on an empty
				// panel.
				this.lblHeader.Text = _title;
				if (_data != null)
				{
					// The table is looked up by the enum member's name, so the dataset table must
					// be named exactly like dbObjectsTable.dtDefaults. The same value tells the
					// list which object kind it shows.
					listControl.SetData(((DbDiff.Dataset.DbObjectsDs)_data.DatabaseObjects.DbObj.dtObjects).Tables[dbObjectsTable.dtDefaults.ToString()], dbObjectsTable.dtDefaults);
				}
			}
			catch(Exception e)
			{
				throw e;
			}
			finally
			{
				// Runs even when loading throws, so the wait cursor never stays on.
				Cursor = Cursors.Default;
			}
		}

		protected override int GetDataRowCount()
		{
			// This expects _data to be set; unlike UpdateFormData, there is no null check here.
			// The count comes from the same defaults table the list is filled from.
			return ((DbDiff.Dataset.DbObjectsDs)_data.DatabaseObjects.DbObj.dtObjects).Tables[dbObjectsTable.dtDefaults.ToString()].Rows.Count;
		}

		#endregion
		#region Codigo generado por el diseñador
		/// <summary>
		/// Limpiar los recursos que se estén utilizando.
		/// </summary>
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

		/// <summary> 
		/// Método necesario para admitir el Diseñador. No se puede modificar
		/// el contenido del método con el editor de código.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion
	}
}

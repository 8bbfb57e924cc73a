/*
 * Presents off-grid consumption data for the view. LoadSystem reads consumption values from a
 * plant XML document through XmlValueReader into a Verbrauchsliste. SetDataTable lays a list of
 * values out as a single row of a twelve-column month table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml;
using ConsumptionConversion;
using QuareTix.PVexpress.Deklarationen;
using QuareTix.Properties;
using QuareTix.Source.Deklarationen;

namespace QuareTix.PVSOL {
	public class VerbrauchOffGridPresenter : IVerbrauchOffGridPresenter {
		private IVerbrauchOffGridView _view;

		public VerbrauchOffGridPresenter(IVerbrauchOffGridView View) {
			_view = View;
		}

		/// <summary>
		/// Any exception from reading is rethrown to the caller, so the list is returned only when
		/// the whole document was read.
		/// </summary>
		public Verbrauchsliste LoadSystem(XmlDocument plant) {
			var werte = new Verbrauchsliste(false);
			var look = new XmlValueReader();
			try {
				werte.AddRange(look.ReadValues(plant).ToList());
			}
			catch (Exception e) { throw e; }
			return werte;
		}

		public DataTable SetDataTable(List<Double> werte) {
			DataTable aTable = new DataTable("Verbrauchsliste");
			aTable.Columns.Add(Resources.RS_Jan, typeof(double));
			aTable.Columns.Add(Resources.RS_Feb, typeof(double));
			aTable.Columns.Add(Resources.RS_Mar, typeof(double));
			aTable.Columns.Add(Resources.RS_Apr, typeof(double));
			aTable.Columns.Add(Resources.RS_Mai, typeof(double));
			aTable.Columns.Add(Resources.RS_Jun, typeof(double));
			aTable.Columns.Add(Resources.RS_Jul, typeof(double));
			aTable.Columns.Add(Resources.RS_Aug, typeof(double));
			aTable.Columns.Add(Resources.RS_Sep, typeof(double));
			aTable.Columns.Add(Resources.RS_Okt, typeof(double));
			aTable.Columns.Add(Resources.RS_Nov, typeof(double));
			aTable.Columns.Add(Resources.RS_Dez, typeof(double));

			// Values fill the month columns in order, with index 0 going to January. Fewer than
			// twelve values leave the later months DBNull, and more than twelve make Rows.Add
			// throw.
			object[] objectRow = new object[werte.Count];
			for (int lauf = 0; lauf < werte.Count; lauf++) {
				objectRow[lauf] = werte[lauf];
			}
			aTable.Rows.Add(objectRow);

			return aTable;
		}
	}
}

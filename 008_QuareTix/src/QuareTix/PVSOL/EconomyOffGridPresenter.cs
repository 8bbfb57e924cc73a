/*
 * Builds and refreshes the cost table that the off-grid economy view shows, one row per priced
 * product. The constructor keeps the view and takes the economy and consumption models from the
 * shared ModelClass singleton. SetGridFormat defines the column layout, and update_Row later
 * writes into that layout by position. Both rely on row N of the table matching entry N of
 * ProdukteMitPreis.
 */
using QuareTix.PVexpress.Deklarationen;
using QuareTix.Source.Deklarationen;
using QuareTix.TelriLor;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using QuareTix.Properties;

namespace QuareTix.PVSOL
{
    /// <summary>
    /// Presenter for the off-grid economy view; its model references are fixed at construction, so
    /// it keeps whatever models ModelClass held at that moment.
    /// </summary>
    public class EconomyOffGridPresenter
    {
        private EconomyOffGridModel m_offGridModel;
        private VerbrauchModel m_verbrauchModel;
        private List<ErrorObj> m_ErrorObjList;
        private IEconomyOffGridView EconomyOffGridView;

        public EconomyOffGridPresenter(IEconomyOffGridView View)
        {
            EconomyOffGridView = View;
            m_offGridModel = ModelClass.Instance.EconomyOffGridModel;
            m_verbrauchModel = ModelClass.Instance.VerbrauchData;
        }

        /// <summary>
        /// Returns an empty table with eight columns in a fixed order: component, type, installed
        /// count (int), unit price, installation cost, lifetime, replacement count and cost over
        /// the period (doubles). The first three are read-only and the last five are editable.
        /// update_Row addresses columns by index 3 to 7, so reordering columns here breaks it.
        /// </summary>
        public DataTable SetGridFormat()
        {
            String sWaehrung = NumberFormatInfo.CurrentInfo.CurrencySymbol;

            DataTable dataTable = new DataTable();

            DataColumn dcColumn = new DataColumn();
            dcColumn.DataType = typeof(string);
            dcColumn.ColumnName = Resources.RS_Komponenten;
            dcColumn.ReadOnly = true;
            dataTable.Columns.Add(dcColumn);

            dcColumn = new DataColumn();
            dcColumn.DataType = typeof(string);
            dcColumn.ColumnName = Resources.RS_Typ;
            dcColumn.ReadOnly = true;
            dataTable.Columns.Add(dcColumn);

            dcColumn = new DataColumn();
            dcColumn.DataType = typeof(int);
            dcColumn.ColumnName = Resources.RS_InstallierteElemente;
            dcColumn.ReadOnly = true;
            dataTable.Columns.Add(dcColumn);

            dcColumn = new DataColumn();
            dcColumn.DataType = typeof(double);
            dcColumn.ColumnName = Resources.RS_Einzelpreis;
            dcColumn.ReadOnly = false;
            dataTable.Columns.Add(dcColumn);

            dcColumn = new DataColumn();
            dcColumn.ColumnName = Resources.RS_Installationskosten;
            dcColumn.DataType = typeof(double);
            dcColumn.ReadOnly = false;
            dataTable.Columns.Add(dcColumn);

            dcColumn = new DataColumn();
            dcColumn.DataType = typeof(double);
            dcColumn.ColumnName = Resources.RS_Lebensdauer;
            dcColumn.ReadOnly = false;
            dataTable.Columns.Add(dcColumn);

            dcColumn = new DataColumn();
            dcColumn.DataType = typeof(double);
            dcColumn.ColumnName = Resources.RS_Anzahl;
            dcColumn.ReadOnly = false;
            dataTable.Columns.Add(dcColumn);

            dcColumn = new DataColumn();
            dcColumn.DataType = typeof(double);
            dcColumn.ColumnName = Resources.RS_KostenUeberBetrachtungszeitraum;
            dcColumn.ReadOnly = false;
            dataTable.Columns.Add(dcColumn);

            return dataTable;
        }

        /// <summary>
        /// Recomputes the price-dependent cells of one row from the product at the same index in
        /// ProdukteMitPreis, so the table rows must stay in the same order as that list. Columns 0
        /// to 2 are left untouched.
        /// </summary>
        public void update_Row(DataTable dataGrid, int changedElement)
        {
            DataRow dataRow = dataGrid.Rows[changedElement];

            dataRow[3] = m_offGridModel.ProdukteMitPreis[changedElement].Kosten; //preis bzw. kosten
            dataRow[4] = m_offGridModel.ProdukteMitPreis[changedElement].Installationskosten; //Montage
            dataRow[5] = m_offGridModel.ProdukteMitPreis[changedElement].Lebensdauer; //Lebensdauer
            // Count and total cost both depend on the model's evaluation period, so they are
            // refreshed whenever a single price, cost or lifetime changes.
            dataRow[6] = m_offGridModel.ProdukteMitPreis[changedElement].AnzahlLebensdauer
                (m_offGridModel.Betrachtungszeitraum.Value); //Anzahl
            dataRow[7] = m_offGridModel.ProdukteMitPreis[changedElement].KostenLebensdauer
                (m_offGridModel.Betrachtungszeitraum.Value); //Kosten ueber Betrachtungszeitraum
        }
    }
}

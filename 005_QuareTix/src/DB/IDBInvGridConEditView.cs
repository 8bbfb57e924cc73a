/*
 * Declares the edit view for inverter grid connections. Every property except OnShowHelp is
 * set-only, so the view receives scalar values, several DataTables and a read-only switch but
 * exposes none of them again. SetBinding pairs a control tag with a ProductFieldInfo, and
 * ShowError takes a dictionary of errors.
 */
using System;
using System.Collections.Generic;
using System.Data;
using QuareTix.TelriLor;
using QuareTix.ViewModels;

namespace QuareTix.DB
{
	public interface IDBInvGridConEditView
	{
		float Aenderung_des_WR_eta_Eingangsspannung { set; }
		int AnzahlMPPTracker { set; }
		float AnzahlPhasen { set; }
		int Anzahl_Einspeisephasen { set; }
		Guid Company { set; }
		string Description { set; }
		float Einspeisung_ab_kw { set; }
		float Eta_MPP_100 { set; }
		float Eta_MPP_20 { set; }
		float EuropWirkungsGrad { set; }
		bool IsReadonly { set; }
		DataTable KennlinieTable { set; }
		DataTable KennlinieTableGrafic { set; }
		float MaxEingangsSpannung { set; }
		float MaxLeistung_AC { set; }
		float MaxStrom_DC { set; }
		float Max_DC_Leistung { set; }
		float Maximale_Leistung_pro_Mpp { set; }
		float Maximaler_Strom_pro_Mpp { set; }
		float MinMPPSpannung { set; }
		float Nachtverbrauch { set; }
		float NennLeistung_AC { set; }
		float NennLeistung_DC { set; }
		float Nenspannung_DC { set; }
		int NetzAnschluss { set; }
		/// <summary>
		/// This is the only property with a getter, so callers can read the help handler as well as
		/// replace it.
		/// </summary>
		Alsavex_ShowHelp OnShowHelp { get; set; }
		DataTable SetAllCompanies { set; }
		System.Data.DataTable SetNetzanschluss { set; }
		float StandByVerbrauch { set; }
		bool Trafolos { set; }
		float UmppMax { set; }
		float UmppMin { set; }
		void CloseView();
		void SetBinding(string controlTag, ProductFieldInfo productFieldInfo);
		void SetInputState();
		/// <summary>
		/// Takes the same Dictionary&lt;string, string&gt; type that
		/// ValidateInverterGridConViewModel returns, so that result can be passed straight in.
		/// </summary>
		void ShowError(Dictionary<string, string> errorList);
	}
}

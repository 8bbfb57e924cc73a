/*
 * Declares the presenter for inverter grid-connection editing as set-only inputs plus four calls:
 * initialize, cancel, save and new company. Apart from the seven C-prefixed floats, each setter
 * matches an edit view property in name and type. Values can therefore be handed to the presenter
 * one field at a time.
 */
using System;

namespace QuareTix.DB
{
	public interface IDBInvGridConPresenter
	{
		float Aenderung_des_WR_eta_Eingangsspannung { set; }
		int AnzahlMPPTracker { set; }
		float AnzahlPhasen { set; }
		int Anzahl_Einspeisephasen { set; }
		float C0 { set; }
		float C10 { set; }
		float C100 { set; }
		float C20 { set; }
		float C30 { set; }
		float C5 { set; }
		float C50 { set; }
		Guid Company { set; }
		string Description { set; }
		float Einspeisung_ab_kw { set; }
		float Eta_MPP_100 { set; }
		float Eta_MPP_20 { set; }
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
		float StandByVerbrauch { set; }
		bool Trafolos { set; }
		float UmppMax { set; }
		float UmppMin { set; }
		void CancelAllChanges();
		void Initialize();
		void NewCompany();
		void SaveAllChanges();
	}
}

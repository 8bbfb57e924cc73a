/*
 * Declares the PV module edit presenter. Most of its properties are set-only, and many carry a Set
 * prefix. Three boolean flags can also be read. It offers the two Berechne calls plus initialize,
 * cancel, save and new company.
 */
using System;

namespace QuareTix.DB
{
	public interface IDBPVModulEditPresenter
	{
		float Alpha { set; }
		float Epsilon { set; }
		float Gewicht { set; }
		float ISCdT { set; }
		float ISCdTProz { set; }
		/// <summary>
		/// Each of these two readable flags sits beside a pair of setters for the same quantity,
		/// ISCdT with ISCdTProz and UocdT with UocdTProz.
		/// </summary>
		bool IsISCdTProz { get; set; }
		bool IsdUocdTInProz { get; set; }
		float LeistungsKoeff { set; }
		float Max_Systemspannung { set; }
		bool MitTeilastverhalten { get; set; }
		float ModKap { set; }
		float SetBreite { set; }
		int SetCellType { set; }
		Guid SetCompany { set; }
		float SetErhoehung_U0 { set; }
		float SetG2 { set; }
		float SetHoehe { set; }
		float SetImpp_TL { set; }
		float SetIsc_TL { set; }
		float SetKurzschlussstrom { set; }
		float SetLaufspannung { set; }
		float SetLeistungsToleranzOben { set; }
		float SetLeistungsToleranzUnten { set; }
		float SetModulwirkungsgrad { set; }
		string SetName { set; }
		float SetNennleistung { set; }
		bool SetNurFuerTrafoWR { set; }
		float SetSpannung_im_MPP { set; }
		float SetStrom_im_MPP { set; }
		float SetUmpp_TL { set; }
		float SetUoc_TL { set; }
		float UocdT { set; }
		float UocdTProz { set; }
		float Winkelk { set; }
		void BerechneTeillastVerhalten();
		void BerechneWirkungsGrad();
		void CancelAllChanges();
		void Initialize();
		void NewCompany();
		void SaveAllChanges();
	}
}

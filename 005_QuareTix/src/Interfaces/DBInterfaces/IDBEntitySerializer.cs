/*
 * Declares XML conversion for five product entity types, each with a FromXML method that reads a
 * parent XElement and a ToXML method that produces one.
 */
using QuareTix.Contracts.Model;
using System.Xml.Linq;

namespace QuareTix.Interfaces.DBInterfaces
{
	public interface IDBEntitySerializer
	{
		Products_PVModule Products_PVModuleFromXML(XElement parentXML);
		XElement Products_PVModuleToXML(Products_PVModule pvModule);
		Products_PVInvGridConn Products_PVInvGridConnFromXML(XElement parentXML);
		XElement Products_PVInvGridConnToXML(Products_PVInvGridConn anObj);
		Products_Generator Products_GeneratorFromXML(XElement parentXML);
		XElement Products_GeneratorToXML(Products_Generator anObj);
		/// <summary>
		/// The reader is named with Batterie while its writer and the returned type use Battery, so
		/// a search must cover both spellings.
		/// </summary>
		Products_PVBattery Products_PVBatterieFromXML(XElement parentXML);
		XElement Products_PVBatteryToXML(Products_PVBattery anObj);
		Products_PVInvBidirectional Products_PVInvBidirectionalFromXML(XElement parentXML);
		XElement Products_PVInvBidirectionalToXML(Products_PVInvBidirectional anObj);
	}
}

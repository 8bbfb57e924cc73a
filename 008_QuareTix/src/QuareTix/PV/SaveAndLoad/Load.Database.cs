using System;
using System.Linq;
using System.Windows.Forms;
using InverterSelection;
using QuareTix.Contracts.Model;
using QuareTix.Infrastructure;
using QuareTix.Serialization;
using QuareTix.TelriLor;

namespace QuareTix.PV.SaveAndLoad
{
    public partial class Load
    {
        /// <summary>
        /// A project without a database export names its products only by id: they are taken
        /// from the product database into the lists the project's module areas and inverters are
        /// looked up in.
        /// </summary>
        private static void PVSolWriteDatabase(PVData data)
        {
            PVDB3Context context = IoCFactory.Resolve<PVDB3Context>();
            foreach (PVDataModulfelder area in data.PVModule ?? new PVDataModulfelder[0])
            {
                Guid id = new Guid(area.ModulID);
                if (XmlPvModules.Any(p => p.ID == id))
                {
                    continue;
                }
                Products_PVModule module = context.Products.OfType<Products_PVModule>().First(p => p.ID == id);
                module.CompanyReference.Load();
                module.PV_CellTypeReference.Load();
                XmlPvModules.Add(module);
            }
            var wiring = data.Wechselrichter == null ? null : data.Wechselrichter.Verschaltung;
            foreach (PVDataWechselrichterVerschaltungWRObj wr in (wiring ?? new PVDataWechselrichterVerschaltung[0]).SelectMany(v => v.WRObj))
            {
                Guid id = new Guid(wr.InverterID);
                if (XmlInverters.Any(p => p.ID == id))
                {
                    continue;
                }
                Products_PVInvGridConn inverter = InverterSelector.Instance.FindInverterById(id);
                inverter.CompanyReference.Load();
                inverter.InvMPP.Load();
                inverter.InvEfficiencyPoints.Load();
                XmlInverters.Add(inverter);
            }
        }

        /// <summary>
        /// Shows the synchroniser's question (a product of the project is newer in the database)
        /// and passes the user's answer back.
        /// </summary>
        private static ALSAVEX_EventHandlerWithConfirmation UserInput()
        {
            return (object sender, ALSAVEX_EventArgs e, ref bool cancelAction) =>
            {
                cancelAction = MessageBox.Show(string.Join(Environment.NewLine, e.Messages), string.Empty,
                                               MessageBoxButtons.YesNo) == DialogResult.No;
            };
        }
    }
}

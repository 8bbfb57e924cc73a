using EconomyStartup;
using QuareTix.PVSOL;
using QuareTix.PVSOL.Configuration;

namespace QuareTix.PVexpress.Deklarationen
{
    public class EconomyController
    {
        private readonly EconomyPersistierung _economyModel;

        public EconomyController()
        {
            _economyModel = new EconomyPersistierung();
        }

        /// <summary>
        /// Berechnung der Wirtschaftlichkeit
        /// </summary>
        public void CalculateResults()
        {
            // Inputs must be written before the calculation starts, because the result is read
            // back from the same economy file.
            SaveXMLValues();
            // Results are reloaded only when the calculation returns 0. On any other code the
            // model keeps the inputs just saved.
            if (new PvsolWrapper().CalculateEconomy() == 0)
            {
                LoadXMLValues();
            }
        }

        /// <summary>
        /// Speichert die Eingabewerte, die für die Berechnung des Nutzens notwendig sind
        /// </summary>
        public void SaveXMLValues()
        {
            string fileName = ConfigInfo.EconomyZipPath;

            //existierende Daten in SelectedModel ablegen
            EconomyPathSetup.ApplyConfigPaths(_economyModel);

            // The global model is updated first so that the copy below and the model assigned at
            // line 52 carry the same generator power.
            ModelClass.Instance.EconomyModel.PVLeistung = (float) ModelClass.Instance.PVModule.GesamtGeneratorleistung;
            _economyModel.PVLeistung = ModelClass.Instance.EconomyModel.PVLeistung;
            
            // Watt-seconds to kWh: 1 kWh = 3,600,000 Ws, so 18,000,000,000 Ws of yearly grid
            // feed-in becomes 5,000 kWh.
            _economyModel.StromEinspeisungHT = (float) ModelClass.Instance.Result.SimulationResults.Netzeinspeisung.YearlyValueSI/3600000; //[Wst] -> [kWh]
            // Everything fed into the grid is booked at the high tariff, so the low-tariff share
            // is always zero.
            _economyModel.StromEinspeisungNT = 0; //[Wst] -> [kWh]
            // Self-consumed energy is converted from Ws to kWh in the same way and is used as the
            // saved purchase amount.
            _economyModel.StrombezugskosteneinsparungkWh = (float) ModelClass.Instance.Result.SimulationResults.Eigenverbrauch.YearlyValueSI/3600000;

            // The commissioning date is stored as an OLE automation date, which counts days as a
            // number.
            _economyModel.DatumDerInbetriebnahme = (float) ModelClass.Instance.ProjectData.InbetriebnahmeDatum.Value.ToOADate();

            // Set input variables for economy model
            _economyModel.EconomyModel = ModelClass.Instance.EconomyModel;

            _economyModel.Save(fileName);
        }

        /// <summary>
        /// Lädt gespeicherte Werte in das Wirtschaftlichkeitsmodell
        /// </summary>
        public void LoadXMLValues()
        {
            _economyModel.Load(ConfigInfo.EconomyZipPath);
        }
    }
}

/*
 * Turns the model's cable data into a KabelToCalculate. CalculateCables walks each cable entry of
 * KabelData and adds one EinKabelToCalculate per entry, holding the inverter's phase count and
 * name, the first module area, the generator power and the AC rating. Under each entry it adds one
 * EinStringKabelToCalculate per MPP cable, holding the module's MPP current, MPP voltage and rated
 * power. These module values come from the inverter's validation object, matched to each MPP cable
 * by index.
 */
using PvSystemChecks;
using QuareTix.PVexpress.Deklarationen;

namespace CableCalculation
{
    class CableCalculator
    {
        public static KabelToCalculate CalculateCables()
        {
            // Init runs before the result is built from KabelData, so the result wraps the data as
            // Init left it.
            ModelClass.Instance.KabelData.Init();
            KabelToCalculate result = new KabelToCalculate(ModelClass.Instance.KabelData);
            result.Verschiebefaktor = ModelClass.Instance.InverterData.Verschaltungsgrenzen.Verschiebefaktor.Value;

            //Kabelliste abarbeiten
            foreach (AKabel aKabelWithPowerData in ModelClass.Instance.KabelData.Kabelliste)
            {
                EinKabelToCalculate wWrDaten = new EinKabelToCalculate(aKabelWithPowerData);
                result.ErweiterungDerKabel.Add(wWrDaten);

                AKabel pWrKabelDaten = aKabelWithPowerData;

                PvSystemSummary xModFl = new PvSystemSummary(pWrKabelDaten.Verschaltung);

                wWrDaten.AnzahlEinspeisephasen = pWrKabelDaten.Wechselrichter.Inverter.NumberOfPhases;
                wWrDaten.WrDescription = pWrKabelDaten.Wechselrichter.Inverter.Name;
                // Only the first connected module area is recorded, and an empty
                // ConnectedModulAreaIDs list throws here.
                wWrDaten.ModulfeldId = pWrKabelDaten.Verschaltung.ConnectedModulAreaIDs[0];
                wWrDaten.ModulfeldName = xModFl.Bezeichnung;

                ValidationWr vWrValidationWr = new ValidationWr(pWrKabelDaten.Wechselrichter);
                wWrDaten.Generatorleistung = vWrValidationWr.GeneratorleistungWr;
                // Scaled by 1000, so an AcPowerRating of 4.6 becomes 4600.
                wWrDaten.NennleistungAcinW = pWrKabelDaten.Wechselrichter.Inverter.AcPowerRating * 1000;

                int i = 0;
                for (; i < pWrKabelDaten.MppKabelListe.Count; i++)
                {
                    EinStringKabelToCalculate wEinStringKabel = new EinStringKabelToCalculate(pWrKabelDaten.MppKabelListe[i]);
                    wWrDaten.ErweiterungDerStringKabel.Add(wEinStringKabel);

                    MppKabel aMppKabel = pWrKabelDaten.MppKabelListe[i];
                    // The i-th MPP cable is paired with the i-th validation tracker, so
                    // MppValidListe needs at least as many entries as MppKabelListe.
                    ValidationMppTracker wMppValidationMppTracker = vWrValidationWr.MppValidListe[i];

                    // Current, voltage and rated power are taken from the tracker's responding
                    // module area, not from the cable itself.
                    wEinStringKabel.StromImMpp = wMppValidationMppTracker.RespondingModulfeld.Modul.StromImMpp();
                    wEinStringKabel.SpannungImMpp = wMppValidationMppTracker.RespondingModulfeld.Modul.SpannungImMpp();
                    wEinStringKabel.Nennleistung = wMppValidationMppTracker.RespondingModulfeld.Modul.NennleistungInKw();
                    wEinStringKabel.BezugsText = aMppKabel.MppTracker.BezugsText;
                }
            }

            return result;
        }
    }
}

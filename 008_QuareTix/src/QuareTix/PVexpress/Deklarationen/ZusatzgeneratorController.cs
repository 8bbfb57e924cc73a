/*
 * Supplies sizing bounds for an additional generator and a product filter for choosing one. The
 * power bounds scale the peak load of the consumption model, and the current bounds scale the
 * generator model's Dauerstrom. Both models come from the constructor and are read again on every
 * property access. The filter checks generator products against the phase count and voltage of the
 * global ModelClass.Instance.KabelData grid settings.
 */
using System;
using QuareTix.Contracts.Model;
using QuareTix.DB;
using QuareTix.ViewModels;

namespace QuareTix.PVexpress.Deklarationen
{
    public class ZusatzgeneratorController : IZusatzgeneratorPresenter
    {
        #region Properties

        private VerbrauchModel m_Verbrauch;

        private ZusatzgeneratorModel m_ZusatzerzeugerModel;

        public bool VerbrauchEingetragen
        {
            get => m_Verbrauch.Verbrauch.Jahreswert > 0.0;
        }

        /// <summary>
        /// The allowed power range is 0.4 to 4 times VerbrauchsleistungMax and the recommended
        /// range is 0.8 to 1.2 times. A peak of 10 gives an allowed range of 4–40 and a recommended
        /// range of 8–12.
        /// </summary>
        public double MinLeistung
        {
            get => 0.4 * m_Verbrauch.VerbrauchsleistungMax;
        }

        public double MaxLeistung
        {
            get => 4.0 * m_Verbrauch.VerbrauchsleistungMax;
        }

        public double MinEmpLeistung
        {
            get => 0.8 * m_Verbrauch.VerbrauchsleistungMax;
        }

        public double MaxEmpLeistung
        {
            get => 1.2 * m_Verbrauch.VerbrauchsleistungMax;
        }

        public double MinStrom
        {
            get => 0.8 * m_ZusatzerzeugerModel.Dauerstrom;
        }

        /// <summary>
        /// The current range runs from 80 % to 100 % of Dauerstrom.
        /// </summary>
        public double MaxStrom
        {
            get => 1.0 * m_ZusatzerzeugerModel.Dauerstrom;
        }

        #endregion

        #region Constructor

        public ZusatzgeneratorController(ZusatzgeneratorModel zusatzgenerator, VerbrauchModel verbrauch)
        {
            this.m_ZusatzerzeugerModel = zusatzgenerator;
            this.m_Verbrauch = verbrauch;
        }

        #endregion

        #region methods
        
        /// <summary>
        /// The returned delegate captures IsActive. When it is false, every product passes. When it
        /// is true, products that are not generators pass, and generators pass only if
        /// IsGeneratorCompatible accepts them. KabelData is read at each call, so a filter built
        /// earlier follows later grid changes.
        /// </summary>
        public Func<IProduct, bool> GetFilter(bool IsActive)
        {
            Func<IProduct, bool> func = delegate (IProduct p)
            {
                if (IsActive)
                {
                    if (!(p is Products_Generator))
                        return true;

                    Products_Generator products_Generator = p as Products_Generator;

                    return IsGeneratorCompatible(products_Generator);
                }
                else
                {
                    return true;
                }
            };

            return func;
        }

        private bool IsGeneratorCompatible(Products_Generator products_Generator)
        {
            CableModel netzOptionen = ModelClass.Instance.KabelData;

            // The phase rules are: a three-phase grid requires a 3-phase generator, a single-phase
            // grid rejects anything above 1 phase, and a two-phase grid rejects 3-phase
            // generators.
            if (products_Generator.NumberOfPhases != 3 && netzOptionen.IsDreiPhasig)
                return false;

            if (products_Generator.NumberOfPhases > 1 && netzOptionen.IsEinPhasig)
                return false;

            if (products_Generator.NumberOfPhases == 3 && netzOptionen.IsZweiPhasig)
                return false;

            // On a two-phase grid the rated voltage must equal the grid voltage or twice it, and a
            // 2-phase generator must equal twice it. With a 120 grid, a 2-phase generator needs
            // 240, while a 1-phase generator may be rated 120 or 240. All other grids need exact
            // equality, compared as doubles.
            if (netzOptionen.IsZweiPhasig)
            {
                if (products_Generator.NumberOfPhases == 2 && products_Generator.AC_RatedVoltage != netzOptionen.NetzSpannung.Value * 2.0)
                    return false;

                if (products_Generator.AC_RatedVoltage != netzOptionen.NetzSpannung.Value && products_Generator.AC_RatedVoltage != netzOptionen.NetzSpannung.Value * 2.0)
                    return false;
            }
            else if (products_Generator.AC_RatedVoltage != netzOptionen.NetzSpannung.Value)
            {
                return false;
            }

            return true;
        }
        #endregion
    }
}

/*
 * Collects project validation findings as flags plus message texts and turns them into a list of
 * ErrorObj entries. Callers raise or clear findings through ReplaceMeteoData, SelectTariff,
 * SetProjectDataOutdated and the matching clear methods, then read the result with GetErrors. Most
 * callers would reach the state through GetInstance, which keeps it alive until Reset is called.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using QuareTix.PVexpress.Deklarationen;
using QuareTix.TelriLor;

namespace ProjectValidation
{
    internal class ValidationState
    {
        private string _meteoDataReplacementText;
        /// <summary>
        /// Created lazily by GetInstance; the constructor is public, so callers can still build
        /// separate instances that GetInstance never returns.
        /// </summary>
        private static ValidationState _instance;
        private string _tariffText;

        /// <summary>
        /// Set true by SelectTariff and false by ClearTariff or Reset; while it is true, GetErrors
        /// adds the tariff warning built from _tariffText.
        /// </summary>
        private bool _isTariffMissing;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GetTariffText()
        {
            return _tariffText;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetTariffText(string value)
        {
            _tariffText = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IsTariffMissing()
        {
            return _isTariffMissing;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetTariffMissing(bool value)
        {
            _isTariffMissing = value;
        }

        private bool _isMeteoDataReplaced;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsMeteoDataReplaced()
        {
            return _isMeteoDataReplaced;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetMeteoDataReplaced(bool value)
        {
            _isMeteoDataReplaced = value;
        }

        private bool _isProjectDataOutdated;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsProjectDataOutdated()
        {
            return _isProjectDataOutdated;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetProjectDataOutdated(bool value)
        {
            _isProjectDataOutdated = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ReplaceMeteoData(string text)
        {
            // Flag and text are stored together so GetErrors can put the replacement text into the
            // meteo warning; ClearMeteoData resets both.
            SetMeteoDataReplaced(true);
            _meteoDataReplacementText = text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ClearMeteoData()
        {
            SetMeteoDataReplaced(false);
            _meteoDataReplacementText = string.Empty;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SelectTariff(string text)
        {
            SetTariffMissing(true);
            SetTariffText(text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ClearTariff()
        {
            SetTariffMissing(false);
            SetTariffText(string.Empty);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ValidationState GetInstance()
        {
            // Created on the first call; later calls return the same object, so state set through
            // it persists until Reset.
            if (_instance == null)
            {
                _instance = new ValidationState();
            }
            return _instance;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<ErrorObj> GetErrors()
        {
            // Builds a new list on each call in a fixed order: meteo warning, then outdated-data
            // information, then tariff warning. With no flag set, the list is empty.
            List<ErrorObj> result = new List<ErrorObj>();
            if (IsMeteoDataReplaced())
            {
                // The stored replacement text fills the placeholder of the meteo message.
                result.Add(new ErrorObj(string.Format(ErrorMessages.MeteoDataErsetzt, _meteoDataReplacementText), ErrorType.Warnung));
            }
            if (IsProjectDataOutdated())
            {
                result.Add(new ErrorObj(ErrorMessages.AlteProjektDaten, ErrorType.Information));
            }
            if (IsTariffMissing())
            {
                result.Add(new ErrorObj(string.Format(ErrorMessages.BitteEinspeisetarifAuswaehlen, GetTariffText()), ErrorType.Warnung));
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Reset()
        {
            // Clears all three flags and both texts, so GetErrors then returns an empty list.
            SetMeteoDataReplaced(false);
            SetProjectDataOutdated(false);
            SetTariffMissing(false);
            SetTariffText(string.Empty);
            _meteoDataReplacementText = string.Empty;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ValidationState()
        {

        }
    }
}

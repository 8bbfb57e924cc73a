/*
 * Links the registration view to the registration model: it shows the view when the model is not
 * registered, closes the view before the model's registration dialog is shown, and opens the
 * online shop. The view is optional for REG and SHD, but CheckRegistration requires it when the
 * model is not registered.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using QuareTix.Common;

namespace QuareTix.TelriLor.Registration
{
    internal class RegistrationPresenter : IKSPresenter
    {
        #region Fields

        private IFormReg _view;
        private IKsModel _ksModel;

        #endregion

        #region Constructor

        public RegistrationPresenter(IKsModel ksModel)
        {
            SetModel(ksModel);
        }

        #endregion

        public IFormReg View
        {
            get { return _view; }
            set { _view = value; }
        }

        public IKsModel GetModel()
        {
            return _ksModel;
        }

        public void SetModel(IKsModel ksModel)
        {
            _ksModel = ksModel;
        }

        public void BuyNow()
        {
            // The product name is the app domain's friendly name with one StringTable entry
            // removed. It and the two-letter UI language are placed into the shop URL, which is
            // then opened with Process.Start.
            string programName = AppDomain.CurrentDomain.FriendlyName.Replace(StringTable.StringTable.GetString2(235088), string.Empty);
            string language = CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
            Process.Start(string.Format(QuareTix.Properties.Resources.RS_Onlineshop, programName, language));
        }

        public void CheckRegistration()
        {
            // When the model is not registered, View must already be set, because ShowDlg is
            // called on it without a check.
            if (!GetModel().IsRegistered)
            {
                View.ShowDlg();
            }
        }

        public void REG()
        {
            if (View != null)
            {
                // The form is closed first, so the model's registration dialog does not open on
                // top of it.
                View.CloseDlg();
            }

            GetModel().ShowRegDialog();
        }

        public List<string> ReadRegInfo()
        {
            List<string> ret = GetModel().RegInfo();
            return ret;
        }

        public void SHD()
        {
            if (View != null)
            {
                View.CloseDlg();
            }
        }
    }
}

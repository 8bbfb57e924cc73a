/*
 * Gates program features on registration: when the shared KsModel reports registered, every check
 * passes, and otherwise the demo rules apply. Each registration call wraps that same model in a
 * new RegistrationPresenter, so the presenter and its view last for one call only, while the model
 * is kept for the life of the loader. ShowRegDlg builds the registration form, attaches it to the
 * presenter as its view and then lets the presenter decide whether to show it.
 */
namespace QuareTix.Common
{
    using System;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Resources;
    using QuareTix.Common.Forms;
    using QuareTix.Lib.Forms;
    using QuareTix.TelriLor;
    using QuareTix.TelriLor.Registration;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using QuareTix.Infrastructure;
    using QuareTix.PVSOL.Configuration;
    using QuareTix.Infrastructure.Contracts;
    public class KsViewLoader
    {
        /// <summary>
        /// Help callback that ShowRegDlg passes to the registration form; it is read when that
        /// method runs, so it must be assigned before then.
        /// </summary>
        Alsavex_ShowHelp _onShowHelp;

        public Alsavex_ShowHelp OnShowHelp
        {
            get { return _onShowHelp; }
            set { _onShowHelp = value; }
        }

        private string domain;
        public string Domain
        {
            get { return domain; }
            set { domain = value; }
        }


        /// <summary>
        /// Built once in the constructor from the domain; setting Domain later does not rebuild the
        /// model.
        /// </summary>
        KsModel ksModel;
        
        KsModel KsModel { get { return ksModel; } set { ksModel = value; } }



        public KsViewLoader(string domain)
        {
            Domain = domain;

            KsModel = new KsModel(domain);


           
        }

        public List<string> GetRegInfo()
        {
            RegistrationPresenter ksPresenter = new RegistrationPresenter(KsModel);

            return ksPresenter.ReadRegInfo();
        }

        public void Reg()
        {
            RegistrationPresenter ksPresenter = new RegistrationPresenter(KsModel);

            ksPresenter.REG();
        }


        /// <summary>
        /// A registered user gets selectedClimate back unchanged. In demo mode the result is always
        /// a path under startUpDir, or null on cancel or when that file does not exist.
        /// </summary>
        public string ShowDemoClimateDlg(string selectedClimate, string startUpDir,KeyValuePair<string,string> defaultClimate)
        {
			if (KsModel.IsRegistered)
            {
               return selectedClimate;
			}

            else
            {   // nur Demo


                // The default climate is added to the demo entries so that it can always be
                // chosen.
                Dictionary<string, string> demoClimateDict =  DBQuareTixDefaults.DemoClimateDict();
                
                if (!demoClimateDict.ContainsKey(defaultClimate.Key))
                {
                    demoClimateDict.Add(defaultClimate.Key, defaultClimate.Value);
                }

                // Only the file name is matched against the demo keys. For example, a selection
                // whose name is a demo key goes through without a dialog, and the result is that
                // name combined with startUpDir.
                string selectedClimateFileName = Path.GetFileName(selectedClimate);

                if (!demoClimateDict.ContainsKey(selectedClimateFileName))
                {
                    QuareTix.PVSOL.Forms.FormDemoDataSetSelect demoDataSetSelectDlg = new QuareTix.PVSOL.Forms.FormDemoDataSetSelect(selectedClimateFileName, demoClimateDict, QuareTix.Properties.Resources.RS_DemoClimate);

                 

                    // Cancelling returns null, not the original selection.
                    if (demoDataSetSelectDlg.ShowDialog() == DialogResult.Cancel)
                        return null;

                    selectedClimateFileName = demoDataSetSelectDlg.SelectedDataSet;
                }

              string fileNameFull = Path.Combine(startUpDir, selectedClimateFileName);

              string ret = !File.Exists(fileNameFull) ? null : fileNameFull;
              return ret;

            }
        }


       /// <summary>
       /// In demo mode only companies listed in allowedId pass; any other company shows a notice
       /// and returns false.
       /// </summary>
       public bool ShowDemoPvModuleDlg(System.Guid companyId,System.Guid[] allowedId)
        {
            if (KsModel.IsRegistered)
                return true;

            else
            {
                if (!allowedId.Contains(companyId))
                {
                    System.Windows.Forms.MessageBox.Show(QuareTix.Properties.Resources.RS_PVModuleDemoInfo);
                    return false;
                }

                else
                    return true;
            }
        }


        /// <summary>
        /// Returns true when registered; otherwise it shows the demo notice and returns false, so
        /// callers can use the result as a gate.
        /// </summary>
        public bool ShowNotAvailableDlg()
        {
            if (KsModel.IsRegistered)
                return true;

            else
            {
                System.Windows.Forms.MessageBox.Show(QuareTix.Properties.Resources.rs_DieseFunktionIstInDerDemoversionNichtVerfuegbar);
                return false;
            }
        }

        public void ShowRegDlg()
        {
            RegistrationPresenter ksPresenter = new RegistrationPresenter(KsModel);

            // A registered user never sees the form, and no form is built.
            if (ksPresenter.GetModel().IsRegistered)
                return;
            
            Lib.Forms.FormReg regDlg = new Lib.Forms.FormReg(ksPresenter);

            if (File.Exists(ConfigInfo.ImageCompanyPath))
            {
                regDlg.CompanyImage = new Bitmap(ConfigInfo.ImageCompanyPath);
            }

            regDlg.OnShowHelp = OnShowHelp;

            if(!QuareTix.PVSOL.Configuration.ProgramInfo.BuyNowButtonVisible)
            {
                regDlg.HideBuyNowButton();
            }

            // The view must be assigned before CheckRegistration, which calls ShowDlg on it
            // without a null check.
            ksPresenter.View = regDlg;
            ksPresenter.CheckRegistration();
        }

    }
}

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace QuareTix.ViewModels
{
    /// <summary>
    /// The data every product shares (name, description, maker, certificates, availability), as
    /// the basic-data page edits it. Name, Description, Discontinued, UpdatedAt and ID map to and
    /// from the product by name, and CompanyID from Company.ID.
    /// </summary>
    public class DBBasicDataViewModel
    {
        /// <summary>
        /// The selected maker; the company combo writes this field, the rest reads CompanyID.
        /// </summary>
        public Guid companyID;

        public Guid CompanyID
        {
            get { return companyID; }
            set { companyID = value; }
        }

        public Guid ID { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public bool Discontinued { get; set; }

        public DateTime UpdatedAt { get; set; }

        public bool ReadOnly { get; set; }

        public ObservableCollection<KeyValuePair<Guid, string>> AvailableCompanies { get; set; }

        /// <summary>
        /// Certificate ID to description; a certificate is either available or selected, never
        /// both.
        /// </summary>
        public Dictionary<Guid, string> AvailableCertificates { get; set; }

        public Dictionary<Guid, string> SelectedCertificates { get; set; }

        /// <summary>
        /// Called with the certificate ID as args.
        /// </summary>
        public ActionDelegate AddCertificationDelegate { get; set; }

        public ActionDelegate RemoveCertificationDelegate { get; set; }

        public ICommand NewCompanyCommand { get; set; }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;

namespace QuareTix.Common
{
    /// <summary>
    /// Registration state of one licence domain, read through KsWrapper from the licence DLL
    /// (here its stand-in, which never reports a registration: the program runs as demo).
    /// </summary>
    public class KsModel : IKsModel
    {
        private readonly KsWrapper wrapper;

        public KsModel(string domain)
        {
            wrapper = new KsWrapper(domain);
        }

        public bool IsRegistered
        {
            get { return wrapper.IsRegistered(); }
        }

        /// <summary>
        /// The licence DLL's registration data, one display line per line of its text.
        /// </summary>
        public List<string> RegInfo()
        {
            return wrapper.GetRegistrationData()
                .Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries)
                .ToList();
        }

        public void ShowRegDialog()
        {
            wrapper.ShowDialog();
        }
    }
}

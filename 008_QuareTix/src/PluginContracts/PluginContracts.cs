using System.ComponentModel.Composition;

namespace QuareTix.PV.Extensions.Contracts
{
    /// <summary>
    /// A plug-in menu entry, composed through MEF from the first .WBPext assembly: FormMain puts it
    /// after the menu item tagged BeforeMenuItemId and calls OnClick with the project data.
    /// </summary>
    [InheritedExport]
    public interface IMenueExtender
    {
        string Name { get; }
        string BeforeMenuItemId { get; }
        void OnClick(PluginProjectDataModel parameter);
    }

    /// <summary>
    /// The data a plug-in hands back (Result 1: take the project it names) and the folders it is
    /// given (MainPresenter.SetDataFromPlugin reads the rest).
    /// </summary>
    public class PluginProjectDataModel
    {
        public string UserDirectory { get; set; }
        public string ClimateDirectory { get; set; }
        public int Result { get; set; }
        public string ProjectFileName { get; set; }
        public string ProjectTitle { get; set; }
        public string OfferingNumber { get; set; }
        public string Comment { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string EMail { get; set; }
        public string Telephone { get; set; }
        public string ClientAdressCity { get; set; }
        public string ClientAdressZipCode { get; set; }
        public string ClientAdressRoadAndNumber { get; set; }
        public string ClientCountry { get; set; }
        public string SystemAdressCity { get; set; }
        public string SystemAdressZipCode { get; set; }
        public string SystemAdressRoadAndNumber { get; set; }
        public string SystemCountry { get; set; }
        public string ClimateDataFile { get; set; }
        public int NumberOfModule { get; set; }
        public int Azimut { get; set; }
        public int Inclination { get; set; }
    }
}

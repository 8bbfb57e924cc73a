using System.Windows.Forms;
using QuareTix.DB;
using QuareTix.ViewModels;

namespace QuareTix.PVSOL.Forms
{
    /// <summary>
    /// Edit page of a grid inverter in the product editor: the basic data (company, name …) on the
    /// first tab and the inverter's values, bound to its view model, on the second.
    /// </summary>
    public class UserControlInverterGridConEdit : UserControl, IDbEditView<DbInverterGridConViewModel>
    {
        private readonly TabControl tabControl;
        private readonly PropertyGrid valuesGrid;

        public UserControlInverterGridConEdit()
        {
            tabControl = new TabControl { Dock = DockStyle.Fill };
            tabControl.TabPages.Add(new TabPage(QuareTix.Properties.Resources.RS_Basisdaten));
            TabPage valuesPage = new TabPage(QuareTix.Properties.Resources.RS_Wechselrichter);
            valuesGrid = new PropertyGrid { Dock = DockStyle.Fill, ToolbarVisible = false };
            valuesPage.Controls.Add(valuesGrid);
            tabControl.TabPages.Add(valuesPage);
            Controls.Add(tabControl);
        }

        public DbInverterGridConViewModel ViewModel { get; set; }

        public void AddAllgemeineDatenUC(UserControl uc)
        {
            tabControl.TabPages[0].Controls.Add(uc);
            uc.Dock = DockStyle.Fill;
        }

        public void Initialize()
        {
            valuesGrid.SelectedObject = ViewModel;
            valuesGrid.Enabled = !ViewModel.ReadOnly;
        }
    }
}

using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;

namespace QuareTix.Common
{
    public partial class GuiConfig
    {
        /// <summary>
        /// Gives one control the program's behaviour: drop-down lists widen to their longest entry
        /// and trees size their last column to their nodes.
        /// </summary>
        public void ConfigureControl(Control control)
        {
            if (control is ComboBox comboBox)
            {
                comboBox.DropDown += UltraComboBoxRowWidth_Resiziging;
            }
            if (control is UltraTree tree)
            {
                tree.Layout += (o, e) => tree_InitializeLayout(o, e);
            }
        }
    }
}

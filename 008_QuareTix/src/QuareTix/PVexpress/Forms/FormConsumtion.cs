/*
 * A dialog for editing twelve monthly integer values in place. The constructor keeps the caller's
 * array, caps every numeric editor in the inner table at 1,000,000,000, then copies elements 0 to
 * 11 into editors 1 to 12. OK writes the editors back into that same array before closing, so the
 * caller sees the edits through its own reference; Cancel closes and leaves the array unchanged.
 */
using System;
using System.Windows.Forms;
using QuareTix.Common;

namespace QuareTix.PVexpress.Forms
{
    public partial class FormConsumtion : Form
    {
        /// <summary>
        /// This is the caller's array itself, not a copy, and it needs at least 12 elements or init
        /// throws IndexOutOfRangeException.
        /// </summary>
        private int[] _monthlyConsumption;

        public FormConsumtion(int[] monthlyConsumption)
        {
            InitializeComponent();

            GuiConfig.Instance.ConfigureControls(this);
            _monthlyConsumption = monthlyConsumption;

			foreach (Control c in tableLayoutPanel2.Controls)
			{
				// This is an exact runtime type comparison, so labels are skipped and only editors
				// of exactly this type get the cap.
				if (c.GetType() == typeof(Infragistics.Win.UltraWinEditors.UltraNumericEditor))
				{
					{
						Infragistics.Win.UltraWinEditors.UltraNumericEditor n = (Infragistics.Win.UltraWinEditors.UltraNumericEditor)c;
						n.MaxValue = 1000000000;
					}
				}
			}
            // This must follow InitializeComponent, which creates the editors it fills.
            init();
        }

        private void init()
        {
            ultraNumericEditor1.Value = _monthlyConsumption[0];
            ultraNumericEditor2.Value = _monthlyConsumption[1];
            ultraNumericEditor3.Value = _monthlyConsumption[2];
            ultraNumericEditor4.Value = _monthlyConsumption[3];
            ultraNumericEditor5.Value = _monthlyConsumption[4];
            ultraNumericEditor6.Value = _monthlyConsumption[5];
            ultraNumericEditor7.Value = _monthlyConsumption[6];
            ultraNumericEditor8.Value = _monthlyConsumption[7];
            ultraNumericEditor9.Value = _monthlyConsumption[8];
            ultraNumericEditor10.Value = _monthlyConsumption[9];
            ultraNumericEditor11.Value = _monthlyConsumption[10];
            ultraNumericEditor12.Value = _monthlyConsumption[11];
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The array is not touched here.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            // Each cast unboxes Value as an int; if one throws, earlier months are already written
            // and the dialog stays open.
            _monthlyConsumption[0] = (int)ultraNumericEditor1.Value;
            _monthlyConsumption[1] = (int)ultraNumericEditor2.Value;
            _monthlyConsumption[2] = (int)ultraNumericEditor3.Value;
            _monthlyConsumption[3] = (int)ultraNumericEditor4.Value;
            _monthlyConsumption[4] = (int)ultraNumericEditor5.Value;
            _monthlyConsumption[5] = (int)ultraNumericEditor6.Value;
            _monthlyConsumption[6] = (int)ultraNumericEditor7.Value;
            _monthlyConsumption[7] = (int)ultraNumericEditor8.Value;
            _monthlyConsumption[8] = (int)ultraNumericEditor9.Value;
            _monthlyConsumption[9] = (int)ultraNumericEditor10.Value;
            _monthlyConsumption[10] = (int)ultraNumericEditor11.Value;
            _monthlyConsumption[11] = (int)ultraNumericEditor12.Value;

            this.Close();
        }
        
    }
}

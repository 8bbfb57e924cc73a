/*
 * A form that hosts two range-checked numeric editors. The designer code sets both bounds to 0,
 * and the constructor then gives each editor its real range.
 */
namespace QuareTix.Common.Forms
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public class Test_ALSAVEX_NumericEditor : Form
    {
        private AlsavexNumericEditor largeRangeEditor;

        private AlsavexNumericEditor smallRangeEditor;

        private IContainer components;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Test_ALSAVEX_NumericEditor()
        {
            this.components = null;

            this.InitializeComponent();
            // These must run after InitializeComponent, because its zero bounds would otherwise
            // overwrite them; each setter also refreshes that editor's tooltip text.
            this.smallRangeEditor.CustomMaximum = 10.0;
            this.smallRangeEditor.CustomMinimum = -1.0;
            this.largeRangeEditor.CustomMaximum = 5000.0;
            this.largeRangeEditor.CustomMinimum = 0.0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never creates the container, so components stays null and only
            // the base disposal runs.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.largeRangeEditor = new AlsavexNumericEditor();
            this.smallRangeEditor = new AlsavexNumericEditor();
            
            ((ISupportInitialize)this.largeRangeEditor).BeginInit();
            ((ISupportInitialize)this.smallRangeEditor).BeginInit();
            this.SuspendLayout();
            this.largeRangeEditor.CustomMaximum = 0.0;
            this.largeRangeEditor.CustomMinimum = 0.0;
            this.largeRangeEditor.Location = new Point(119, 88);
            this.largeRangeEditor.MaskInput = "{LOC}-9999";
            this.largeRangeEditor.Name = "wsPxF7GKK";
            this.largeRangeEditor.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.largeRangeEditor.PromptChar = ' ';
            this.largeRangeEditor.Size = new Size(100, 21);
            this.largeRangeEditor.TabIndex = 1;
            this.smallRangeEditor.CustomMaximum = 0.0;
            this.smallRangeEditor.CustomMinimum = 0.0;
            this.smallRangeEditor.Location = new Point(119, 34);
            this.smallRangeEditor.MaskInput = "{LOC}-9v99";
            this.smallRangeEditor.Name = "Q6psaqcZS";
            this.smallRangeEditor.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.smallRangeEditor.PromptChar = ' ';
            this.smallRangeEditor.Size = new Size(100, 21);
            this.smallRangeEditor.TabIndex = 0;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(334, 131);
            this.Controls.Add(this.largeRangeEditor);
            this.Controls.Add(this.smallRangeEditor);
            this.Name = "Test_ALSAVEX_NumericEditor";
            this.Text = "Test_ALSAVEX_NumericEditor";
            ((ISupportInitialize)this.largeRangeEditor).EndInit();
            ((ISupportInitialize)this.smallRangeEditor).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

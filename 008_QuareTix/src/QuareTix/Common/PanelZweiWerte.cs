using System;
using System.Windows.Forms;
using System.ComponentModel;

using System.Xml.Serialization;
using Infragistics.Win.UltraWinEditors;

namespace QuareTix.Common
{
	public class PanelZweiWerte : UserControl
	{
        private IContainer components = null;
        private Panel panel1;
        /// <summary>
        /// Target of Min2, Max2, Value2 and SecondEditIsEnabled, shown with label2 and labelUNIT2.
        /// </summary>
        private UltraNumericEditor winkLaengeUndBreite;
        /// <summary>
        /// Target of Min1, Max1 and Value1, shown with label1 and labelUNIT1.
        /// </summary>
        private UltraNumericEditor fezUndTillLaenge;
        private Label labelUNIT2;
        private Label label2;
        private Label labelUNIT1;
        private Label label1;

		public PanelZweiWerte()
		{
			InitializeComponent();

            GuiConfig.Instance.ConfigureControls (this);

		}

        /// <summary>
        /// Gibt an, ob dieses Panel genutzt werden soll.
        /// </summary>
        public bool IsEnabled
        {
            // Switches both editors at once, so it overrides an earlier SecondEditIsEnabled
            // setting.
            set
            {
                this. fezUndTillLaenge.Enabled = value;
                this. winkLaengeUndBreite.Enabled = value;
            }
        }

        public double Max1
        {
            get
            {
                double ret = Convert .ToDouble ( this. fezUndTillLaenge.MaxValue );
                
                return ret;
            }
            set
            {
                this. fezUndTillLaenge.MaxValue = value;
            }
        }

        public double Max2
        {
            get
            {
                double ret = Convert.ToDouble ( this. winkLaengeUndBreite .MaxValue );
                
                return ret;
            }
            set
            {
                this. winkLaengeUndBreite .MaxValue = value;
            }
        }

        public double Min1
        {
            get
            {
                double ret = Convert .ToDouble ( this. fezUndTillLaenge.MinValue );
                
                return ret;
            }
            set
            {
                this. fezUndTillLaenge.MinValue = value;
            }
        }

        public double Min2
        {
            get
            {
                double ret = Convert .ToDouble ( this. winkLaengeUndBreite .MinValue );
                
                return ret;
            }
            set
            {
                this. winkLaengeUndBreite .MinValue = value;
            }
        }

        /// <summary>
        /// Editierbarkeit des zweiten Wertes
        /// </summary>
        public bool SecondEditIsEnabled
        {
            // Only the second editor can be toggled on its own; the first follows IsEnabled alone.
            get 
            {
                bool ret = this. winkLaengeUndBreite .Enabled;
                return ret;
            }
            set
            {
                this. winkLaengeUndBreite .Enabled = value;
            }
        }

        public string Text1
        {
            get
            {
                string ret = label1 .Text;
                return ret;
            }
            set
            {
                label1 .Text = value;
            }
        }
            
        public string Text2
        {
            get
            {
                string ret = label2.Text;
                return ret;
            }
            set
            {
                label2.Text = value;
            }
        }

            
        public string Unit1
        {
            get
            {
                string ret = labelUNIT1 .Text;
                return ret;
            }
            set
            {
                labelUNIT1.Text = value;
            }
        }

        public string Unit2
        {
            get
            {
                string ret = labelUNIT2 .Text;
                return ret;
            }
            set
            {
                labelUNIT2 .Text = value;
            }
        }

        public double Value1
        {
            get
            {
                double ret =Convert.ToDouble (this. fezUndTillLaenge .Value );
                
                return ret;
            }
            set
            {
                this. fezUndTillLaenge .Value =  value;
            }
        }

        public double Value2
        {
            get
            {
                double ret = Convert .ToDouble (this. winkLaengeUndBreite .Value );
                
                return ret;
            }
            set
            {
                this. winkLaengeUndBreite.Value = value;
            }
        }

        /// <summary>
        /// Kopiere die Attribute dieses Objektes in ein neues.
        /// </summary>
        /// <returns>Das Kopierte Objekt.</returns>
        public PanelZweiWerte Copy()
        {
            PanelZweiWerte ret;

            // The new panel runs its own constructor, so its layout and GuiConfig styling are
            // rebuilt rather than copied.
            PanelZweiWerte neuInstance = new PanelZweiWerte ();
            neuInstance. Text1 = this. Text1;
            // Min and Max are set before Value, so the new editor already has the source's range
            // when the value arrives.
            neuInstance .Min1 = this. Min1;
            neuInstance. Max1 = this. Max1;
            neuInstance. Value1 = this. Value1;
            neuInstance. Unit1 = this. Unit1;

            // Only these ten properties are moved; the editors' enabled state comes from the new
            // panel's own initialization.
            neuInstance. Text2 = this. Text2;
            neuInstance .Min2 = this. Min2;
            neuInstance. Max2 = this. Max2;
            neuInstance. Value2 = this. Value2;
            neuInstance. Unit2 = this. Unit2;

            ret = neuInstance;
            return ret;
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Both editors stay in edit mode, use a space as the prompt character and hold double
        /// values, and their input masks come from the string table.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PanelZweiWerte));
            this.panel1 = new Panel();
            this.winkLaengeUndBreite = new UltraNumericEditor();
            this.fezUndTillLaenge = new UltraNumericEditor();
            this.labelUNIT2 = new Label();
            this.label2 = new Label();
            this.labelUNIT1 = new Label();
            this.label1 = new Label();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)(this.winkLaengeUndBreite)).BeginInit();
            ((ISupportInitialize)(this.fezUndTillLaenge)).BeginInit();
            this.SuspendLayout();

            this.panel1.Controls.Add(this.winkLaengeUndBreite);
            this.panel1.Controls.Add(this.fezUndTillLaenge);
            this.panel1.Controls.Add(this.labelUNIT2);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.labelUNIT1);
            this.panel1.Controls.Add(this.label1);
            resources.ApplyResources(this.panel1, StringTable.StringTable.GetString2(252122));
            this.panel1.Name = StringTable.StringTable.GetString2(252138);

            this.winkLaengeUndBreite.AlwaysInEditMode = true;
            resources.ApplyResources(this.winkLaengeUndBreite, StringTable.StringTable.GetString2(252154));
            this.winkLaengeUndBreite.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded4;
            this.winkLaengeUndBreite.MaskInput = StringTable.StringTable.GetString2(252176);
            this.winkLaengeUndBreite.Name = StringTable.StringTable.GetString2(252204);
            this.winkLaengeUndBreite.NumericType = NumericType.Double;
            this.winkLaengeUndBreite.PromptChar = ' ';
            this.winkLaengeUndBreite.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;

            this.fezUndTillLaenge.AlwaysInEditMode = true;
            resources.ApplyResources(this.fezUndTillLaenge, StringTable.StringTable.GetString2(252226));
            this.fezUndTillLaenge.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded4;
            this.fezUndTillLaenge.MaskInput = StringTable.StringTable.GetString2(252248);
            this.fezUndTillLaenge.Name = StringTable.StringTable.GetString2(252276);
            this.fezUndTillLaenge.NumericType = NumericType.Double;
            this.fezUndTillLaenge.PromptChar = ' ';
            this.fezUndTillLaenge.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;

            resources.ApplyResources(this.labelUNIT2, StringTable.StringTable.GetString2(252298));
            this.labelUNIT2.Name = StringTable.StringTable.GetString2(252318);

            resources.ApplyResources(this.label2, StringTable.StringTable.GetString2(252338));
            this.label2.Name = StringTable.StringTable.GetString2(252358);

            resources.ApplyResources(this.labelUNIT1, StringTable.StringTable.GetString2(252378));
            this.labelUNIT1.Name = StringTable.StringTable.GetString2(252398);

            resources.ApplyResources(this.label1, StringTable.StringTable.GetString2(252418));
            this.label1.Name = StringTable.StringTable.GetString2(252438);

            resources.ApplyResources(this, StringTable.StringTable.GetString2(252458));
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = StringTable.StringTable.GetString2(252472);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)(this.winkLaengeUndBreite)).EndInit();
            ((ISupportInitialize)(this.fezUndTillLaenge)).EndInit();
            this.ResumeLayout(false);
        }
	}
}

/*
 * Edits one cluster's battery inverter protection settings: three state-of-charge levels and two
 * start/end time windows. Each time is held twice: as text in one of four masked edit boxes, and
 * as minutes since midnight in one of four fields. fillContent and checkTimeAbsolut keep the
 * fields in step with the boxes. When a time box loses focus, its value is rounded up to the
 * 15-minute step and kept at least one step away from its partner time. OK writes everything back
 * through save, while the default buttons pass the entries to ModelPersistence.ProjectExporter or
 * fill them from PvProjectLoading.ModelLoader without touching the project's cluster.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QuareTix.Common;
using QuareTix.PVexpress.Deklarationen;
using QuareTix.PVSOL.Configuration;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win;

namespace QuareTix.PVexpress.Forms
{
	public class FormBatterieschonbetrieb : System.Windows.Forms.Form
	{
		/// <summary>
		/// Times in minutes since midnight, filled by fillContent and checkTimeAbsolut; they hold
		/// the last parsed entries and are used to refill any box left empty.
		/// </summary>
		int startSelbstumstellung;
		int startTrickleCharge;
		int endeSelbstumstellung;
		int endeTrickleCharge;
		/// <summary>
		/// Step in minutes for both the rounding and the minimum gap; set to 15 in the constructor,
		/// matching the spin increment of the time boxes.
		/// </summary>
		int minuteSchrittweite;
		/// <summary>
		/// Index into the cluster list, used when loading here and again when OK saves.
		/// </summary>
		int selected_cluster;
		System.ComponentModel.IContainer components;
		System.Windows.Forms.TableLayoutPanel TableLayoutPanel1;
		System.Windows.Forms.Panel Panel2;
		System.Windows.Forms.Button ButtonEx2;
		System.Windows.Forms.Button ButtonEx1;
		System.Windows.Forms.TableLayoutPanel TableLayoutPanel3;
		Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit TextBoxUltraWinMaskedEditValue4;
		Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit TextBoxUltraWinMaskedEditValue3;
		Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit TextBoxUltraWinMaskedEditValue2;
		System.Windows.Forms.Label Label1;
		System.Windows.Forms.Label Label8;
		System.Windows.Forms.Label Label5;
		Infragistics.Win.UltraWinEditors.UltraNumericEditor UltraNumericEditorValue4;
		System.Windows.Forms.Label Label4;
		System.Windows.Forms.Label Label7;
		System.Windows.Forms.Label Label3;
		Infragistics.Win.UltraWinEditors.UltraNumericEditor UltraNumericEditorValue3;
		Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit TextBoxUltraWinMaskedEditValue1;
		Infragistics.Win.UltraWinEditors.UltraNumericEditor UltraNumericEditorValue2;
		System.Windows.Forms.Button ButtonDefaultWerte;
		System.Windows.Forms.Button ButtonWerteUebertragen;
		System.Windows.Forms.Label Label2;
		System.Windows.Forms.Label Label6;
		System.Windows.Forms.Label Label11;
		System.Windows.Forms.Button ButtonExHelp;
		/// <summary>
		/// InitializeComponent must run first because everything after it touches its controls;
		/// fillContent comes last and seeds the minute fields that checkTimeAbsolut falls back on.
		/// </summary>
		public FormBatterieschonbetrieb(ClusterkonfigurationModel data, int SelectedCluster)
		{
			minuteSchrittweite = 15;
			components = null;
			InitializeComponent();
			GuiConfig.Instance.ConfigureControls(this);
			TableLayoutPanel1.BackColor = ColorsPV.BackGround;
			TableLayoutPanel3.BackColor = ColorsPV.BackGround;
			selected_cluster = SelectedCluster;
			dataExchangeStart(data.Clusters[selected_cluster]);
			fillContent(data.Clusters[selected_cluster]);
		}
		private string stammVerschiebeTime(int ATimeMin, int BTimeMin, bool Merke)
		{
			int stunde;
			int minute;
			string text;
			string result;
			bool check;

			//  beim Verändern eines Stammzeitpunktes -> Schrittweite 15 erlaubt!
			check = ATimeMin > 1425;
			// Times above 1425 (23:45) stay unrounded, since rounding up would reach 1440, past
			// the last minute of the day. Otherwise the loop rounds up: 601 becomes 615, and 615
			// stays.
			if (! check)
			{
				while (ATimeMin % minuteSchrittweite != 0)
				{
					ATimeMin = ATimeMin + 1;
				}
			}
			
			// 0 .. 1439
			if (Merke)
			{
				// Merke means A is a start and B its end. If A lies strictly within one step of B,
				// the start moves to one step before the end: A=600, B=610 gives 600 > 595 but 600
				// < 625, so A becomes 595.
				check = ATimeMin > BTimeMin - minuteSchrittweite ? ATimeMin >= BTimeMin + minuteSchrittweite : true;
				if (! check)
				{
					ATimeMin = BTimeMin - minuteSchrittweite;
				}
			}
			else
			{
				// Here A is an end and B its start. If B lies strictly within one step of A, the
				// end moves one step after the start: A=600, B=600 gives 600 > 585 and 600 < 615,
				// so A becomes 615.
				check = BTimeMin > ATimeMin - minuteSchrittweite ? BTimeMin >= ATimeMin + minuteSchrittweite : true;
				if (! check)
				{
					ATimeMin = BTimeMin + minuteSchrittweite;
				}
			}
			
			// Hours and minutes are joined by a dot without padding: 615 gives "10.15", 540 gives
			// "9.0".
			stunde = ATimeMin / 60;
			minute = ATimeMin % 60;
			text = stunde.ToString() + "." + minute.ToString();
			result = text;
			return result;
		}
		/// <summary>
		/// Refills any emptied time box from its cached minute value, then reparses all four boxes
		/// into the minute fields, so an empty box falls back to its last parsed time.
		/// </summary>
		private void checkTimeAbsolut()
		{
			int stunde;
			int minute;
			DateTime start1;
			DateTime ende1;
			DateTime start2;
			DateTime ende2;
			bool isNull = TextBoxUltraWinMaskedEditValue1.Value == System.DBNull.Value;
			if (isNull)
			{
				stunde = startSelbstumstellung / 60;
				minute = startSelbstumstellung % 60;
				TextBoxUltraWinMaskedEditValue1.Value = stunde.ToString() + "." + minute.ToString();
			}
			isNull = TextBoxUltraWinMaskedEditValue3.Value == System.DBNull.Value;
			if (isNull)
			{
				stunde = endeSelbstumstellung / 60;
				minute = endeSelbstumstellung % 60;
				TextBoxUltraWinMaskedEditValue3.Value = stunde.ToString() + "." + minute.ToString();
			}
			isNull = TextBoxUltraWinMaskedEditValue2.Value == System.DBNull.Value;
			if (isNull)
			{
				stunde = startTrickleCharge / 60;
				minute = startTrickleCharge % 60;
				TextBoxUltraWinMaskedEditValue2.Value = stunde.ToString() + "." + minute.ToString();
			}
			isNull = TextBoxUltraWinMaskedEditValue4.Value == System.DBNull.Value;
			if (isNull)
			{
				stunde = endeTrickleCharge / 60;
				minute = endeTrickleCharge % 60;
				TextBoxUltraWinMaskedEditValue4.Value = stunde.ToString() + "." + minute.ToString();
			}
			start1 = Convert.ToDateTime(TextBoxUltraWinMaskedEditValue1.Value);
			ende1 = Convert.ToDateTime(TextBoxUltraWinMaskedEditValue3.Value);
			start2 = Convert.ToDateTime(TextBoxUltraWinMaskedEditValue2.Value);
			ende2 = Convert.ToDateTime(TextBoxUltraWinMaskedEditValue4.Value);
			startSelbstumstellung = start1.Hour * 60 + start1.Minute;
			endeSelbstumstellung = ende1.Hour * 60 + ende1.Minute;
			startTrickleCharge = start2.Hour * 60 + start2.Minute;
			endeTrickleCharge = ende2.Hour * 60 + ende2.Minute;
		}
		/// <summary>
		/// Runs when the first window's start box loses focus. Boxes 1 and 3 form one window and
		/// boxes 2 and 4 the other; start handlers pass true and end handlers false. The snapped
		/// value reaches the minute fields only at the next checkTimeAbsolut.
		/// </summary>
		private void valueChangedMaskedEditValue1(object eventSender, System.EventArgs eventArgs)
		{
			checkTimeAbsolut();
			TextBoxUltraWinMaskedEditValue1.Value = stammVerschiebeTime(startSelbstumstellung, endeSelbstumstellung, true);
		}
		private void valueChangedMaskedEditValue2(object eventSender, System.EventArgs eventArgs)
		{
			checkTimeAbsolut();
			TextBoxUltraWinMaskedEditValue2.Value = stammVerschiebeTime(startTrickleCharge, endeTrickleCharge, true);
		}
		private void valueChangedMaskedEditValue3(object eventSender, System.EventArgs eventArgs)
		{
			checkTimeAbsolut();
			TextBoxUltraWinMaskedEditValue3.Value = stammVerschiebeTime(endeSelbstumstellung, startSelbstumstellung, false);
		}
		private void valueChangedMaskedEditValue4(object eventSender, System.EventArgs eventArgs)
		{
			checkTimeAbsolut();
			TextBoxUltraWinMaskedEditValue4.Value = stammVerschiebeTime(endeTrickleCharge, startTrickleCharge, false);
		}
		/// <summary>
		/// Binds the SOC editors one way only: with DataSourceUpdateMode.Never, edits do not flow
		/// back, so the model changes only through save.
		/// </summary>
		private void dataExchangeStart(ClusterModel data)
		{
			UltraNumericEditorValue2.DataBindings.Add(new Binding("Value", data.BattWechselrichter.SOCStufe1, "Value", false, DataSourceUpdateMode.Never));
			UltraNumericEditorValue3.DataBindings.Add(new Binding("Value", data.BattWechselrichter.SOCStufe2, "Value", false, DataSourceUpdateMode.Never));
			UltraNumericEditorValue4.DataBindings.Add(new Binding("Value", data.BattWechselrichter.SOCStufe3, "Value", false, DataSourceUpdateMode.Never));
		}
		/// <summary>
		/// Shows the seven values, then parses the four time boxes into the minute fields; both the
		/// constructor and DefaultLoad rely on this to seed the cached times.
		/// </summary>
		private void fillContent(ClusterModel uebergabe)
		{
			UltraNumericEditorValue2.Value = uebergabe.BattWechselrichter.SOCStufe1.Value;
			UltraNumericEditorValue3.Value = uebergabe.BattWechselrichter.SOCStufe2.Value;
			UltraNumericEditorValue4.Value = uebergabe.BattWechselrichter.SOCStufe3.Value;
			TextBoxUltraWinMaskedEditValue1.Value = uebergabe.BattWechselrichter.Time1Stufe1.Value;
			TextBoxUltraWinMaskedEditValue3.Value = uebergabe.BattWechselrichter.Time2Stufe1.Value;
			TextBoxUltraWinMaskedEditValue2.Value = uebergabe.BattWechselrichter.Time1Stufe2.Value;
			TextBoxUltraWinMaskedEditValue4.Value = uebergabe.BattWechselrichter.Time2Stufe2.Value;
			DateTime start1;
			DateTime ende1;
			DateTime start2;
			DateTime ende2;
			start1 = Convert.ToDateTime(TextBoxUltraWinMaskedEditValue1.Value);
			ende1 = Convert.ToDateTime(TextBoxUltraWinMaskedEditValue3.Value);
			start2 = Convert.ToDateTime(TextBoxUltraWinMaskedEditValue2.Value);
			ende2 = Convert.ToDateTime(TextBoxUltraWinMaskedEditValue4.Value);
			startSelbstumstellung = start1.Hour * 60 + start1.Minute;
			endeSelbstumstellung = ende1.Hour * 60 + ende1.Minute;
			startTrickleCharge = start2.Hour * 60 + start2.Minute;
			endeTrickleCharge = ende2.Hour * 60 + ende2.Minute;
		}
		/// <summary>
		/// Saves into the cluster at selected_cluster of ModelClass.Instance's configuration, not
		/// into the model passed to the constructor, then closes.
		/// </summary>
		private void ButtonEx1_Click(object eventSender, System.EventArgs eventArgs)
		{
			save(QuareTix.PVexpress.Deklarationen.ModelClass.Instance.Clusterkonfiguration.Clusters[selected_cluster]);
			Close();
		}
		private void cancel(object eventSender, System.EventArgs eventArgs)
		{
			Close();
		}
		/// <summary>
		/// Copies the current entries into a fresh ClusterModel and exports only its battery
		/// inverter part; the project's cluster stays unchanged.
		/// </summary>
		private void DefaultSave(object eventSender, System.EventArgs eventArgs)
		{
			ClusterModel cluster = new ClusterModel();
			save(cluster);
			
			ModelPersistence.ProjectExporter.ExportBatteryInverterModel(cluster.BattWechselrichter);
		}
		/// <summary>
		/// Loads stored battery inverter values into a fresh model and displays them; they reach
		/// the project only if OK is pressed afterwards.
		/// </summary>
		private void DefaultLoad(object eventSender, System.EventArgs eventArgs)
		{
			ClusterModel cluster = new ClusterModel();
			PvProjectLoading.ModelLoader.LoadBatteryInverter(cluster.BattWechselrichter);
			fillContent(cluster);
		}
		/// <summary>
		/// Box order differs from model order: boxes 1 and 3 are the first window's start and end,
		/// and boxes 2 and 4 the second's. Numeric editors 2 to 4 map to SOC levels 1 to 3.
		/// </summary>
		private void save(ClusterModel uebergabe)
		{
			uebergabe.BattWechselrichter.Time1Stufe1.Value = AlsavexExtensionMethods.ToInvariantTime(TextBoxUltraWinMaskedEditValue1.Value);
			uebergabe.BattWechselrichter.Time2Stufe1.Value = AlsavexExtensionMethods.ToInvariantTime(TextBoxUltraWinMaskedEditValue3.Value);
			uebergabe.BattWechselrichter.Time1Stufe2.Value = AlsavexExtensionMethods.ToInvariantTime(TextBoxUltraWinMaskedEditValue2.Value);
			uebergabe.BattWechselrichter.Time2Stufe2.Value = AlsavexExtensionMethods.ToInvariantTime(TextBoxUltraWinMaskedEditValue4.Value);
			uebergabe.BattWechselrichter.SOCStufe1.Value = AlsavexExtensionMethods.ToInt(UltraNumericEditorValue2.Value);
			uebergabe.BattWechselrichter.SOCStufe2.Value = AlsavexExtensionMethods.ToInt(UltraNumericEditorValue3.Value);
			uebergabe.BattWechselrichter.SOCStufe3.Value = AlsavexExtensionMethods.ToInt(UltraNumericEditorValue4.Value);
		}
		/// <summary>
		/// Setting Revert on a mask validation error puts the box back to its previous value
		/// instead of keeping the invalid text.
		/// </summary>
		private void SchonbetriebBasic_StyleSetting(object eventSender, Infragistics.Win.UltraWinMaskedEdit.MaskValidationErrorEventArgs e)
		{
			e.Revert = true;
		}
		/// <summary>
		/// Raised by F1 on the form; the form is brought to front before the help topic opens.
		/// </summary>
		private void Form1_HelpRequested(object eventSender, System.Windows.Forms.HelpEventArgs hevent)
		{
			BringToFront();
			new ConfigController().ShowHelp(HelpIDs.BatterieSchonbetrieb);
		}
		private void FormBatterieschonbetrieb_HelpButtonClicked(object sender, EventArgs e)
		{
			new ConfigController().ShowHelp(HelpIDs.BatterieSchonbetrieb);
		}
		/// <summary>
		/// Disposes the designer components only when called through Dispose rather than the
		/// finalizer, and only if they exist.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			bool noDispose;
			if (disposing)
			{
				noDispose = components == null;
			}
			else
			{
				noDispose = true;
			}
			if (! noDispose)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Time boxes edit as DateTime through a "00:00" mask with 15-minute spin steps, matching
		/// minuteSchrittweite. Their Leave events run the snapping handlers, and mask errors
		/// revert. OK and Cancel also set DialogResult.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FormBatterieschonbetrieb));
			Infragistics.Shared.DateTimeIncrement dateTimeIncrement1 = new Infragistics.Shared.DateTimeIncrement();
			Infragistics.Shared.DateTimeIncrement dateTimeIncrement2 = new Infragistics.Shared.DateTimeIncrement();
			Infragistics.Shared.DateTimeIncrement dateTimeIncrement3 = new Infragistics.Shared.DateTimeIncrement();
			Infragistics.Shared.DateTimeIncrement dateTimeIncrement4 = new Infragistics.Shared.DateTimeIncrement();
			TableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			Panel2 = new System.Windows.Forms.Panel();
			ButtonExHelp = new System.Windows.Forms.Button();
			ButtonDefaultWerte = new System.Windows.Forms.Button();
			ButtonWerteUebertragen = new System.Windows.Forms.Button();
			ButtonEx2 = new System.Windows.Forms.Button();
			ButtonEx1 = new System.Windows.Forms.Button();
			TableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
			Label8 = new System.Windows.Forms.Label();
			Label5 = new System.Windows.Forms.Label();
			UltraNumericEditorValue4 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			Label4 = new System.Windows.Forms.Label();
			Label3 = new System.Windows.Forms.Label();
			UltraNumericEditorValue3 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			UltraNumericEditorValue2 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			Label1 = new System.Windows.Forms.Label();
			TextBoxUltraWinMaskedEditValue3 = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
			TextBoxUltraWinMaskedEditValue4 = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
			Label7 = new System.Windows.Forms.Label();
			TextBoxUltraWinMaskedEditValue1 = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
			TextBoxUltraWinMaskedEditValue2 = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
			Label2 = new System.Windows.Forms.Label();
			Label6 = new System.Windows.Forms.Label();
			Label11 = new System.Windows.Forms.Label();
			TableLayoutPanel1.SuspendLayout();
			Panel2.SuspendLayout();
			TableLayoutPanel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) UltraNumericEditorValue4).BeginInit();
			((System.ComponentModel.ISupportInitialize) UltraNumericEditorValue3).BeginInit();
			((System.ComponentModel.ISupportInitialize) UltraNumericEditorValue2).BeginInit();
			SuspendLayout();
			TableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(TableLayoutPanel1, "TableLayoutPanel1");
			TableLayoutPanel1.Controls.Add(Panel2, 0, 0);
			TableLayoutPanel1.Controls.Add(TableLayoutPanel3, 0, 0);
			TableLayoutPanel1.Name = "TableLayoutPanel1";
			resources.ApplyResources(Panel2, "Panel2");
			Panel2.Controls.Add(ButtonExHelp);
			Panel2.Controls.Add(ButtonDefaultWerte);
			Panel2.Controls.Add(ButtonWerteUebertragen);
			Panel2.Controls.Add(ButtonEx2);
			Panel2.Controls.Add(ButtonEx1);
			resources.ApplyResources(Panel2, "Panel2");
			Panel2.Name = "Panel2";
			resources.ApplyResources(ButtonExHelp, "ButtonExHelp");
			ButtonExHelp.Image = Images.help;
			ButtonExHelp.Name = "ButtonExHelp";
			ButtonExHelp.UseVisualStyleBackColor = true;
			ButtonExHelp.Click += new System.EventHandler(FormBatterieschonbetrieb_HelpButtonClicked);
			resources.ApplyResources(ButtonDefaultWerte, "ButtonDefaultWerte");
			ButtonDefaultWerte.Name = "ButtonDefaultWerte";
			ButtonDefaultWerte.UseVisualStyleBackColor = true;
			ButtonDefaultWerte.Click += new System.EventHandler(DefaultSave);
			resources.ApplyResources(ButtonWerteUebertragen, "ButtonWerteUebertragen");
			ButtonWerteUebertragen.Name = "ButtonWerteUebertragen";
			ButtonWerteUebertragen.UseVisualStyleBackColor = true;
			ButtonWerteUebertragen.Click += new System.EventHandler(DefaultLoad);
			resources.ApplyResources(ButtonEx2, "ButtonEx2");
			ButtonEx2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			ButtonEx2.Name = "ButtonEx2";
			ButtonEx2.UseVisualStyleBackColor = true;
			ButtonEx2.Click += new System.EventHandler(cancel);
			resources.ApplyResources(ButtonEx1, "ButtonEx1");
			ButtonEx1.DialogResult = System.Windows.Forms.DialogResult.OK;
			ButtonEx1.Name = "ButtonEx1";
			ButtonEx1.UseVisualStyleBackColor = true;
			ButtonEx1.Click += new System.EventHandler(ButtonEx1_Click);
			resources.ApplyResources(TableLayoutPanel3, "TableLayoutPanel3");
			TableLayoutPanel3.Controls.Add(Label8, 2, 1);
			TableLayoutPanel3.Controls.Add(Label5, 1, 4);
			TableLayoutPanel3.Controls.Add(UltraNumericEditorValue4, 2, 4);
			TableLayoutPanel3.Controls.Add(Label4, 1, 3);
			TableLayoutPanel3.Controls.Add(Label3, 1, 2);
			TableLayoutPanel3.Controls.Add(UltraNumericEditorValue3, 2, 3);
			TableLayoutPanel3.Controls.Add(UltraNumericEditorValue2, 2, 2);
			TableLayoutPanel3.Controls.Add(Label1, 6, 1);
			TableLayoutPanel3.Controls.Add(TextBoxUltraWinMaskedEditValue3, 6, 2);
			TableLayoutPanel3.Controls.Add(TextBoxUltraWinMaskedEditValue4, 6, 3);
			TableLayoutPanel3.Controls.Add(Label7, 4, 1);
			TableLayoutPanel3.Controls.Add(TextBoxUltraWinMaskedEditValue1, 4, 2);
			TableLayoutPanel3.Controls.Add(TextBoxUltraWinMaskedEditValue2, 4, 3);
			TableLayoutPanel3.Controls.Add(Label2, 3, 2);
			TableLayoutPanel3.Controls.Add(Label6, 3, 3);
			TableLayoutPanel3.Controls.Add(Label11, 3, 4);
			TableLayoutPanel3.Name = "TableLayoutPanel3";
			resources.ApplyResources(Label8, "Label8");
			TableLayoutPanel3.SetColumnSpan(Label8, 3);
			Label8.Name = "Label8";
			resources.ApplyResources(Label5, "Label5");
			TableLayoutPanel3.SetColumnSpan(Label5, 2);
			Label5.Name = "Label5";
			UltraNumericEditorValue4.AlwaysInEditMode = true;
			UltraNumericEditorValue4.ContextMenuStyle = Infragistics.Win.UltraWinEditors.ContextMenuStyle.ExplorerBar;
			resources.ApplyResources(UltraNumericEditorValue4, "UltraNumericEditorValue4");
			UltraNumericEditorValue4.Name = "UltraNumericEditorValue4";
			UltraNumericEditorValue4.PromptChar = ' ';
			resources.ApplyResources(Label4, "Label4");
			TableLayoutPanel3.SetColumnSpan(Label4, 2);
			Label4.Name = "Label4";
			resources.ApplyResources(Label3, "Label3");
			TableLayoutPanel3.SetColumnSpan(Label3, 2);
			Label3.Name = "Label3";
			UltraNumericEditorValue3.AlwaysInEditMode = true;
			UltraNumericEditorValue3.ContextMenuStyle = Infragistics.Win.UltraWinEditors.ContextMenuStyle.ExplorerBar;
			resources.ApplyResources(UltraNumericEditorValue3, "UltraNumericEditorValue3");
			UltraNumericEditorValue3.Name = "UltraNumericEditorValue3";
			UltraNumericEditorValue3.PromptChar = ' ';
			UltraNumericEditorValue2.AlwaysInEditMode = true;
			UltraNumericEditorValue2.ContextMenuStyle = Infragistics.Win.UltraWinEditors.ContextMenuStyle.ExplorerBar;
			resources.ApplyResources(UltraNumericEditorValue2, "UltraNumericEditorValue2");
			UltraNumericEditorValue2.Name = "UltraNumericEditorValue2";
			UltraNumericEditorValue2.PromptChar = ' ';
			resources.ApplyResources(Label1, "Label1");
			Label1.Name = "Label1";
			TextBoxUltraWinMaskedEditValue3.ContextMenuStyle = Infragistics.Win.UltraWinEditors.ContextMenuStyle.ExplorerBar;
			resources.ApplyResources(TextBoxUltraWinMaskedEditValue3, "TextBoxUltraWinMaskedEditValue3");
			TextBoxUltraWinMaskedEditValue3.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.DateTime;
			TextBoxUltraWinMaskedEditValue3.InputMask = "00:00";
			TextBoxUltraWinMaskedEditValue3.Name = "TextBoxUltraWinMaskedEditValue3";
			TextBoxUltraWinMaskedEditValue3.PromptChar = ' ';
			TextBoxUltraWinMaskedEditValue3.SpinButtonDisplayStyle = Infragistics.Win.SpinButtonDisplayStyle.OnRight;
			TextBoxUltraWinMaskedEditValue3.SpinButtonStyle = Infragistics.Win.UIElementButtonStyle.VS2010SpinButton;
			dateTimeIncrement1.Minutes = 15;
			TextBoxUltraWinMaskedEditValue3.SpinIncrement = dateTimeIncrement1;
			TextBoxUltraWinMaskedEditValue3.MaskValidationError += SchonbetriebBasic_StyleSetting;
			TextBoxUltraWinMaskedEditValue3.Leave += valueChangedMaskedEditValue3;
			TextBoxUltraWinMaskedEditValue4.ContextMenuStyle = Infragistics.Win.UltraWinEditors.ContextMenuStyle.ExplorerBar;
			resources.ApplyResources(TextBoxUltraWinMaskedEditValue4, "TextBoxUltraWinMaskedEditValue4");
			TextBoxUltraWinMaskedEditValue4.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.DateTime;
			TextBoxUltraWinMaskedEditValue4.InputMask = "00:00";
			TextBoxUltraWinMaskedEditValue4.Name = "TextBoxUltraWinMaskedEditValue4";
			TextBoxUltraWinMaskedEditValue4.PromptChar = ' ';
			TextBoxUltraWinMaskedEditValue4.SpinButtonDisplayStyle = Infragistics.Win.SpinButtonDisplayStyle.OnRight;
			TextBoxUltraWinMaskedEditValue4.SpinButtonStyle = Infragistics.Win.UIElementButtonStyle.VS2010SpinButton;
			dateTimeIncrement2.Minutes = 15;
			TextBoxUltraWinMaskedEditValue4.SpinIncrement = dateTimeIncrement2;
			TextBoxUltraWinMaskedEditValue4.MaskValidationError += SchonbetriebBasic_StyleSetting;
			TextBoxUltraWinMaskedEditValue4.Leave += valueChangedMaskedEditValue4;
			resources.ApplyResources(Label7, "Label7");
			Label7.Name = "Label7";
			TextBoxUltraWinMaskedEditValue1.ContextMenuStyle = Infragistics.Win.UltraWinEditors.ContextMenuStyle.ExplorerBar;
			resources.ApplyResources(TextBoxUltraWinMaskedEditValue1, "TextBoxUltraWinMaskedEditValue1");
			TextBoxUltraWinMaskedEditValue1.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.DateTime;
			TextBoxUltraWinMaskedEditValue1.InputMask = "00:00";
			TextBoxUltraWinMaskedEditValue1.Name = "TextBoxUltraWinMaskedEditValue1";
			TextBoxUltraWinMaskedEditValue1.PromptChar = ' ';
			TextBoxUltraWinMaskedEditValue1.SpinButtonDisplayStyle = Infragistics.Win.SpinButtonDisplayStyle.OnRight;
			TextBoxUltraWinMaskedEditValue1.SpinButtonStyle = Infragistics.Win.UIElementButtonStyle.VS2010SpinButton;
			dateTimeIncrement3.Minutes = 15;
			TextBoxUltraWinMaskedEditValue1.SpinIncrement = dateTimeIncrement3;
			TextBoxUltraWinMaskedEditValue1.MaskValidationError += SchonbetriebBasic_StyleSetting;
			TextBoxUltraWinMaskedEditValue1.Leave += valueChangedMaskedEditValue1;
			TextBoxUltraWinMaskedEditValue2.ContextMenuStyle = Infragistics.Win.UltraWinEditors.ContextMenuStyle.ExplorerBar;
			resources.ApplyResources(TextBoxUltraWinMaskedEditValue2, "TextBoxUltraWinMaskedEditValue2");
			TextBoxUltraWinMaskedEditValue2.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.DateTime;
			TextBoxUltraWinMaskedEditValue2.InputMask = "00:00";
			TextBoxUltraWinMaskedEditValue2.Name = "TextBoxUltraWinMaskedEditValue2";
			TextBoxUltraWinMaskedEditValue2.PromptChar = ' ';
			TextBoxUltraWinMaskedEditValue2.SpinButtonDisplayStyle = Infragistics.Win.SpinButtonDisplayStyle.OnRight;
			TextBoxUltraWinMaskedEditValue2.SpinButtonStyle = Infragistics.Win.UIElementButtonStyle.VS2010SpinButton;
			dateTimeIncrement4.Minutes = 15;
			TextBoxUltraWinMaskedEditValue2.SpinIncrement = dateTimeIncrement4;
			TextBoxUltraWinMaskedEditValue2.MaskValidationError += SchonbetriebBasic_StyleSetting;
			TextBoxUltraWinMaskedEditValue2.Leave += valueChangedMaskedEditValue2;
			resources.ApplyResources(Label2, "Label2");
			Label2.Name = "Label2";
			resources.ApplyResources(Label6, "Label6");
			Label6.Name = "Label6";
			resources.ApplyResources(Label11, "Label11");
			Label11.Name = "Label11";
			resources.ApplyResources(this, "$this");
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			Controls.Add(TableLayoutPanel1);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "FormBatterieschonbetrieb";
			ShowIcon = false;
			ShowInTaskbar = false;
			HelpRequested += new System.Windows.Forms.HelpEventHandler(Form1_HelpRequested);
			TableLayoutPanel1.ResumeLayout(false);
			Panel2.ResumeLayout(false);
			TableLayoutPanel3.ResumeLayout(false);
			TableLayoutPanel3.PerformLayout();
			((System.ComponentModel.ISupportInitialize) UltraNumericEditorValue4).EndInit();
			((System.ComponentModel.ISupportInitialize) UltraNumericEditorValue3).EndInit();
			((System.ComponentModel.ISupportInitialize) UltraNumericEditorValue2).EndInit();
			ResumeLayout(false);
		}
	}
}

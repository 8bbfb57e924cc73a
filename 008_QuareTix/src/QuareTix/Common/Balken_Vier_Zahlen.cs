/*
 * Draws a horizontal scale bar in a docked picture box, coloured red below the first value, green
 * between the two middle values and red above the last, with four numeric editors floating above
 * their marks. From left to right the editors hold AbsMin, RelMin, RelMax and AbsMax, and any
 * change to one of them repaints the whole bar. A repaint first narrows each editor's allowed
 * range so the four values stay in order. It then draws the scale, puts each editor over its mark,
 * and shifts the editors apart and back inside the control's width.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using QuareTix.PVSOL.Configuration;

namespace QuareTix.Common
{
	public class Balken_Vier_Zahlen : UserControl
	{
		private System.ComponentModel.IContainer components = null;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor rechts1;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor min;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor max;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor links1;
		private PictureBox landschaft;
		/// <summary>
		/// Pixel width of one 10-unit scale segment. PaintModulanzahl sets it before its own
		/// WertInPosition calls, which depend on it.
		/// </summary>
		private double laengeEinesSegments;

		[System.Diagnostics.DebuggerNonUserCode()]
		public Balken_Vier_Zahlen()
		{
			// The designer controls must exist before GuiConfig configures them and before the
			// first paint reads their values and sizes.
			this.InitializeComponent();
			GuiConfig.Instance.ConfigureControls(this);
			PaintModulanzahl();
		}

		public double AbsMax
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return Convert.ToDouble(rechts1.Value); }
			[System.Diagnostics.DebuggerNonUserCode()]
			set { rechts1.Value = value; }
		}

		public double AbsMin
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return Convert.ToDouble(links1.Value); }
			[System.Diagnostics.DebuggerNonUserCode()]
			set { links1.Value = value; }
		}

		/// <summary>
		/// From does not repaint by itself, but it shifts both the tick labels and the
		/// value-to-pixel mapping on the next paint.
		/// </summary>
		public double From
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return Convert.ToDouble(links1.MinValue); }
			// From sets the lowest value links1 accepts and the scale's start.
			[System.Diagnostics.DebuggerNonUserCode()]
			set { links1.MinValue = value; }
		}

		/// <summary>
		/// Write-only: it switches all four editors together, and the drawn bar is left as it is.
		/// </summary>
		public bool IsEnabled
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				rechts1.Enabled = value;
				min.Enabled = value;
				max.Enabled = value;
				links1.Enabled = value;
			}
		}

		public double RelMax
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return Convert.ToDouble(max.Value); }
			[System.Diagnostics.DebuggerNonUserCode()]
			set { max.Value = value; }
		}

		public double RelMin
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return Convert.ToDouble(min.Value); }
			[System.Diagnostics.DebuggerNonUserCode()]
			set { min.Value = value; }
		}

		/// <summary>
		/// To caps the highest value rechts1 accepts, the upper counterpart of From.
		/// </summary>
		public double To
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return Convert.ToDouble(rechts1.MaxValue); }
			[System.Diagnostics.DebuggerNonUserCode()]
			set { rechts1.MaxValue = value; }
		}

		[System.Diagnostics.DebuggerNonUserCode()]
		public void PaintModulanzahl()
		{
			// Runs before drawing so the range limits match the current values before any value is
			// mapped to pixels.
			this.grenzenAnpassen();
			Bitmap myBitmap = new Bitmap(this.landschaft.Width, this.landschaft.Height);
			using (Graphics myGraphics = Graphics.FromImage(myBitmap))
			{
				var brush = new SolidBrush(ColorsPV.BordersMainMenuFonts);
				// Sets the width of ColorsPV.PenYellow, which draws the frame below.
				ColorsPV.PenYellow.Width = 1;
				// Despite its name, this 3-pixel pen takes the brush's colour and draws the two
				// outer cut marks.
				Pen stiftGelb = new Pen(brush);
				stiftGelb.Width = 3;
				Pen stiftDunkelgrau = new Pen(brush);
				stiftDunkelgrau.Width = 1;
				// Leaves a 4-pixel margin on each side. At width 451 this gives 443, and the frame
				// runs from x 4 to x 443.
				int breiteBalken = this.landschaft.Width - 8;
				myGraphics.Clear(Color.White);
				// gelber Rahmen
				myGraphics.DrawRectangle(ColorsPV.PenYellow, 4, 35, breiteBalken - 4, 10);
				//gelber Hintergrundbalken
				myGraphics.FillRectangle(ColorsPV.BrushYellow, 4, 35, breiteBalken - 4, 10);

				// Integer division happens before the result is stored. With 443 pixels, 443 / 15
				// = 29, so the last tick sits at 4 + 29 * 15 = 439.
				this.laengeEinesSegments = breiteBalken / 15;
				// Draws 16 ticks, labelled From + i * 10. With From 30 the labels run from 30 to
				// 180.
				for (int i = 0; i <= 15; i++)
				{
					//Striche
					int intLinksPosition = 4 + Convert.ToInt32(this.laengeEinesSegments * i);
					myGraphics.DrawLine(stiftDunkelgrau, new Point(intLinksPosition, 50), new Point(intLinksPosition, 52));
					//Zahlenbeschriftung
					myGraphics.DrawString((From + i * 10).ToString(), GuiConfig.Instance.SmallFont, brush, new PointF(intLinksPosition - 5, 55));
				}

				//Farbeinfärbung

				//Rot links
				int grenze1 = this.WertInPosition(this.links1.Value);
				// Red runs from the bar start to the links1 mark. If links1 equals From, its width
				// is 0.
				myGraphics.FillRectangle(ColorsPV.BrushRed, 4, 35, grenze1 - 4, 10);

				//Schnittmarken
				myGraphics.DrawLine(stiftGelb, new Point(grenze1, 28), new Point(grenze1, 45));
				EditorPositionieren(this.links1, grenze1);

				//grün
				int grenze2 = this.WertInPosition(this.min.Value);
				EditorPositionieren(this.min, grenze2);
				int grenze3 = this.WertInPosition(this.max.Value);
				// Green covers the span from the min mark to the max mark.
				myGraphics.FillRectangle(ColorsPV.BrushGreen, grenze2, 35, grenze3 - grenze2, 10);
				myGraphics.DrawLine(stiftDunkelgrau, new Point(grenze2, 31), new Point(grenze2, 45));
				myGraphics.DrawLine(stiftDunkelgrau, new Point(grenze3, 31), new Point(grenze3, 45));

				EditorPositionieren(this.max, grenze3);

				//Rot rechts
				int grenze4 = this.WertInPosition(this.rechts1.Value);
				// Red runs from the rechts1 mark to the bar's right end, breiteBalken.
				myGraphics.FillRectangle(ColorsPV.BrushRed, grenze4, 35, breiteBalken - grenze4, 10);
				myGraphics.DrawLine(stiftGelb, new Point(grenze4, 28), new Point(grenze4, 45));

				EditorPositionieren(this.rechts1, grenze4);

				// Runs only after all four editors have their first positions, so overlaps are
				// resolved against final places.
				this.EditorenAnordnen();

			}

			// The finished bitmap is shown after the Graphics object is disposed.
			this.landschaft.Image = myBitmap;
		}

		[System.Diagnostics.DebuggerNonUserCode()]
		private void Editor_ValidationError(object sender, Infragistics.Win.UltraWinEditors.ValidationErrorEventArgs e)
		{
			// All four editors send their validation errors here. The handler writes the editor's
			// current Value back into the same editor.
			var uNEditor = (Infragistics.Win.UltraWinEditors.UltraNumericEditor)sender;
			uNEditor.Value = uNEditor.Value;
		}

		[System.Diagnostics.DebuggerNonUserCode()]
		private void Editor_ValueChanged(object sender, EventArgs e)
		{
			// Any value change redraws everything, including the narrowed ranges and the editor
			// positions.
			this.PaintModulanzahl();
		}

		[System.Diagnostics.DebuggerNonUserCode()]
		private int WertInPosition(object wert)
		{
			// Maps a value to an x pixel with an offset of From and 10 units per segment, so From
			// sits at the bar start (x = 4). With From 30 and segment length 29, a value of 50 gives
			// 4 + 29 * 2 = 62.
			double wertTemp = (Convert.ToDouble(wert) - From) / 10;
			int intLinksErgebnis = 4 + Convert.ToInt32(this.laengeEinesSegments * wertTemp);
			return intLinksErgebnis;
		}

		[System.Diagnostics.DebuggerNonUserCode()]
		private bool IstUeberlappung(Infragistics.Win.UltraWinEditors.UltraNumericEditor linkerSchieber, Infragistics.Win.UltraWinEditors.UltraNumericEditor rechterSchieber)
		{
			// Compares the left editor's right edge with the right editor's left edge. At left 100
			// with width 45 against left 140, the result is 5, an overlap. Edges that only touch
			// give 0 and count as no overlap.
			int gemeinsamePixelbreite = linkerSchieber.Left + linkerSchieber.Width - rechterSchieber.Left;
			bool istUeberlappung = gemeinsamePixelbreite > 0;
			return istUeberlappung;
		}

		[System.Diagnostics.DebuggerNonUserCode()]
		private void EditorenAnordnen()
		{
			//Berühren und Überlappen vermeiden
			int gemeinsamePixelbreite = this.min.Left + this.min.Width - this.max.Left;
			// The min/max overlap is split between both editors. An overlap of 10 moves min 5
			// pixels left and max 5 pixels right.
			if (gemeinsamePixelbreite > 0)
			{
				this.min.Left -= gemeinsamePixelbreite / 2;
				this.max.Left += gemeinsamePixelbreite / 2;
			}

			gemeinsamePixelbreite = this.links1.Left + this.links1.Width - this.min.Left;
			// The outer editors move by the full overlap, so they yield to wherever min and max
			// ended up.
			if (gemeinsamePixelbreite > 0)
			{
				this.links1.Left -= gemeinsamePixelbreite;
			}

			gemeinsamePixelbreite = this.max.Left + this.max.Width - this.rechts1.Left;
			if (gemeinsamePixelbreite > 0)
			{
				this.rechts1.Left += gemeinsamePixelbreite;
			}

			//Zuviel nach links verschoben? - am linken Rand
			int wert = this.links1.Left;
			// A negative left edge shifts links1 right. Each neighbour moves along only while it
			// still overlaps the editor to its left.
			if (wert < 0)
			{
				wert = Math.Abs(wert);
				//nach rechts schieben
				this.links1.Left += wert;
				if (IstUeberlappung(this.links1, this.min)) this.min.Left += wert;
				if (IstUeberlappung(this.min, this.max)) this.max.Left += wert;
				if (IstUeberlappung(this.max, this.rechts1)) this.rechts1.Left += wert;
			}

			//Zuviel nach rechts verschoben? - am rechten Rand
			gemeinsamePixelbreite = this.rechts1.Left + this.rechts1.Width - this.landschaft.Width;
			// Mirrors the left-edge case. Past the picture box width, rechts1 moves left, and the
			// others follow only while they overlap.
			if (gemeinsamePixelbreite > 0)
			{
				this.rechts1.Left -= gemeinsamePixelbreite;
				if (IstUeberlappung(this.max, this.rechts1)) this.max.Left -= gemeinsamePixelbreite;
				if (IstUeberlappung(this.min, this.max)) this.min.Left -= gemeinsamePixelbreite;
				if (IstUeberlappung(this.links1, this.min)) this.links1.Left -= gemeinsamePixelbreite;
			}
		}

		[System.Diagnostics.DebuggerNonUserCode()]
		private void EditorPositionieren(Infragistics.Win.UltraWinEditors.UltraNumericEditor editor, int neuXPosition)
		{
			// Sets the editor 20 pixels left of its mark, then clamps it into the picture box. A
			// mark at x 10 gives -10, which is clamped to 0.
			editor.Left = neuXPosition - 20;
			// am linken Rand
			if (editor.Left < 0) editor.Left = 0;
			// am rechten Rand
			if (editor.Left + editor.Width > this.landschaft.Width) editor.Left = this.landschaft.Width - editor.Width;
		}

		[System.Diagnostics.DebuggerNonUserCode()]
		private void grenzenAnpassen()
		{
			//Den Zahlenwert (max,min,rechte Seite, linke Seite) muessen im gültigen Wertebereich sein.
			this.links1.MaxValue = this.min.Value;
			this.min.MinValue = this.links1.Value;
			this.min.MaxValue = this.max.Value;
			this.max.MinValue = this.min.Value;
			this.max.MaxValue = this.rechts1.Value;
			this.rechts1.MinValue = this.max.Value;
		}

		//UserControl overrides dispose to clean up the component list.
		[System.Diagnostics.DebuggerStepThrough()]
		protected override void Dispose(bool disposing)
		{
			// Only the designer's component container is disposed here; the base class handles the
			// child controls.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.rechts1 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.max = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.min = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.links1 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.landschaft = new PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.rechts1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.max)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.min)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.links1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.landschaft)).BeginInit();
			this.SuspendLayout();
			// 
			// rechts1
			// 
			this.rechts1.AlwaysInEditMode = true;
			this.rechts1.Anchor = (AnchorStyles.Left);
			this.rechts1.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.rechts1.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
			this.rechts1.Location = new System.Drawing.Point(356, 4);
			this.rechts1.MaskInput = "###";
			this.rechts1.Name = "rechts1";
			this.rechts1.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Integer;
			this.rechts1.PromptChar = ' ';
			this.rechts1.Size = new System.Drawing.Size(45, 21);
			this.rechts1.TabIndex = 26;
			this.rechts1.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.rechts1.ValueChanged += new System.EventHandler(this.Editor_ValueChanged);
			this.rechts1.ValidationError += new Infragistics.Win.UltraWinEditors.UltraNumericEditorBase.ValidationErrorEventHandler(this.Editor_ValidationError);
			// 
			// max
			// 
			this.max.AlwaysInEditMode = true;
			this.max.Anchor = (AnchorStyles.Left);
			this.max.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded1;
			this.max.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.max.Location = new System.Drawing.Point(206, 4);
			this.max.MaskInput = "###";
			this.max.Name = "max";
			this.max.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Integer;
			this.max.PromptChar = ' ';
			this.max.Size = new System.Drawing.Size(45, 22);
			this.max.TabIndex = 25;
			this.max.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.max.ValueChanged += new System.EventHandler(this.Editor_ValueChanged);
			this.max.ValidationError += new Infragistics.Win.UltraWinEditors.UltraNumericEditorBase.ValidationErrorEventHandler(this.Editor_ValidationError);
			// 
			// min
			// 
			this.min.AlwaysInEditMode = true;
			this.min.Anchor = (AnchorStyles.Left);
			this.min.Location = new System.Drawing.Point(119, 4);
			this.min.MaskInput = "###";
			this.min.Name = "min";
			this.min.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Integer;
			this.min.PromptChar = ' ';
			this.min.Size = new System.Drawing.Size(45, 21);
			this.min.TabIndex = 24;
			this.min.ValueChanged += new System.EventHandler(this.Editor_ValueChanged);
			this.min.ValidationError += new Infragistics.Win.UltraWinEditors.UltraNumericEditorBase.ValidationErrorEventHandler(this.Editor_ValidationError);
			// 
			// links1
			// 
			this.links1.AlwaysInEditMode = true;
			this.links1.Anchor = (AnchorStyles.Left);
			this.links1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.links1.Location = new System.Drawing.Point(29, 4);
			this.links1.MaskInput = "###";
			this.links1.MaxValue = 2147;
			this.links1.MinValue = -2147;
			this.links1.Name = "links1";
			this.links1.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Integer;
			this.links1.PromptChar = ' ';
			this.links1.Size = new System.Drawing.Size(45, 22);
			this.links1.TabIndex = 23;
			this.links1.ValueChanged += new System.EventHandler(this.Editor_ValueChanged);
			this.links1.ValidationError += new Infragistics.Win.UltraWinEditors.UltraNumericEditorBase.ValidationErrorEventHandler(this.Editor_ValidationError);
			// 
			// landschaft
			// 
			this.landschaft.Dock = DockStyle.Fill;
			this.landschaft.Location = new System.Drawing.Point(0, 0);
			this.landschaft.Name = "landschaft";
			this.landschaft.Size = new System.Drawing.Size(451, 64);
			this.landschaft.TabIndex = 22;
			this.landschaft.TabStop = false;
			// 
			// Balken_Vier_Zahlen
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.rechts1);
			this.Controls.Add(this.max);
			this.Controls.Add(this.min);
			this.Controls.Add(this.links1);
			this.Controls.Add(this.landschaft);
			this.Name = "Balken_Vier_Zahlen";
			this.Size = new System.Drawing.Size(451, 64);
			((System.ComponentModel.ISupportInitialize)(this.rechts1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.max)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.min)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.links1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.landschaft)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}

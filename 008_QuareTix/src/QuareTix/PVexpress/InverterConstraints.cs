/*
 * User control that draws two horizontal scales into a bitmap for an MPP tracker's inverter: the
 * inverter sizing factor in percent and the inverter current in amps. Each scale has a red base
 * line, a yellow absolute range, a green recommended range with rounded labels, and a black marker
 * for the tracker's actual value, pinned to the edge with a marker text when it falls outside the
 * scale. The percent bounds come from the global ModelClass inverter data, while the marker values
 * come from the tracker held in mappingNew. PaintBars runs once in the constructor and must be
 * called again to show a changed tracker.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QuareTix.Common;
using QuareTix.Properties;
using QuareTix.PVexpress.Deklarationen;
using QuareTix.PVSOL.Configuration;
using MppLimits;

namespace QuareTix.PVexpress
{
	public class InverterConstraints : UserControl
	{
		private readonly MppStringSizer mappingNew;

		private IContainer components;

		private PictureBox pictureBoxConstraints;

		public InverterConstraints(MPPTracker anMpp)
		{
			components = null;
			InitializeComponent();

			mappingNew = new MppStringSizer(anMpp);
			PaintBars();
		}

		public MPPTracker Mpp
		{
			set
			{
				// Only the tracker is replaced; the bitmap is not redrawn until PaintBars is
				// called.
				mappingNew.SetTracker(value);
			}
		}

		public void PaintBars()
		{
			// The bitmap matches the picture box's current size, but all x positions below assume
			// about 450 pixels of width.
			Bitmap bitmap = new Bitmap(pictureBoxConstraints.Width, pictureBoxConstraints.Height);
			Graphics graphics = Graphics.FromImage(bitmap);
			try
			{
				SolidBrush labelBrush = new SolidBrush(ColorsPV.BordersMainMenuFonts);
				SolidBrush blackBrush = new SolidBrush(Color.Black);
				Pen markerPen = new Pen(blackBrush);
				markerPen.Width = 2f;
				Pen tickPen = new Pen(labelBrush);
				tickPen.Width = 1f;
				ColorsPV.PenRed.Width = 3f;
				ColorsPV.PenGreen.Width = 3f;
				ColorsPV.PenYellow.Width = 3f;
				graphics.Clear(Color.White);
				graphics.DrawLine(ColorsPV.PenRed, 10, 14, 450, 14);
				VerschaltungsGrenzen limits = ModelClass.Instance.InverterData.Verschaltungsgrenzen;
				double absMin = limits.AbsMinDimFaktor.Value * 100.0;
				double absMax = limits.AbsMaxDimFaktor.Value * 100.0;
				double relMin = limits.RelMinDimFaktor.Value * 100.0;
				double relMax = limits.RelMaxDimFaktor.Value * 100.0;
				// The scale extends 10% of the absolute range past each end. For example, absMin
				// 80 and absMax 120 give margin 4, scaleStart 76, scaleRange 48 and scale 9.375 px
				// per percent, so absMin lands at x 37.5 and absMax at x 412.5.
				double margin = (absMax - absMin) * 0.1;
				double scaleStart = absMin - margin;
				double scaleEnd = absMax + margin;
				double scaleRange = scaleEnd - scaleStart;
				double scale = 450.0 / scaleRange;
				WrObj wr = GrenzenFactory.GetWr(mappingNew.GetTracker());
				WRGrenzen wrLimits = GrenzenFactory.CreateGrenzenWr(wr);
				float absMinX = Convert.ToSingle((absMin - scaleStart) * scale);
				float absMaxX = Convert.ToSingle((absMax - scaleStart) * scale);
				graphics.DrawString(Resources.RS_Dimensionierungsfaktor_des_Wechselrichters_prozent, GuiConfig.Instance.SmallFont, blackBrush, new PointF(0f, 0f));
				graphics.DrawLine(ColorsPV.PenYellow, absMinX, 14f, absMaxX, 14f);
				graphics.DrawLine(tickPen, absMinX, 16f, absMinX, 19f);
				graphics.DrawString(Math.Round(absMin, 1).ToString(), GuiConfig.Instance.SmallFont, labelBrush, absMinX - 6f, 20f);
				graphics.DrawLine(tickPen, absMaxX, 16f, absMaxX, 19f);
				graphics.DrawString(Math.Round(absMax, 1).ToString(), GuiConfig.Instance.SmallFont, labelBrush, absMaxX - 6f, 20f);
				float relMinX = Convert.ToSingle((relMin - scaleStart) * scale);
				float relMaxX = Convert.ToSingle((relMax - scaleStart) * scale);
				// Green is drawn after yellow, so where the ranges overlap the line shows green.
				graphics.DrawLine(ColorsPV.PenGreen, relMinX, 14f, relMaxX, 14f);
				graphics.DrawLine(tickPen, relMinX, 16f, relMinX, 19f);
				graphics.DrawString(Math.Round(relMin, 1).ToString(), GuiConfig.Instance.SmallFont, labelBrush, relMinX - 6f, 20f);
				graphics.DrawLine(tickPen, relMaxX, 16f, relMaxX, 19f);
				graphics.DrawString(Math.Round(relMax, 1).ToString(), GuiConfig.Instance.SmallFont, labelBrush, relMaxX - 6f, 20f);
				float factorX = Convert.ToSingle((wr.Dimensionierungsfaktor * 100.0 - scaleStart) * scale);
				float markerX = factorX;
				string text = Math.Round(wr.Dimensionierungsfaktor * 100.0, 1).ToString();
				// A factor beyond the right end pins the marker at 450 and prefixes RS_GrEcktKl;
				// textX is taken afterwards, so the text starts 20 px left of the pinned marker.
				if (factorX > 450f)
				{
					markerX = 450f;
					text = Resources.RS_GrEcktKl + text;
				}
				float textX = markerX - 20f;
				// Below x 10 the marker is pinned at 10, its text is moved to start 4 px left of
				// it, and RS_KlEcktKl is appended.
				if (factorX < 10f)
				{
					markerX = 10f;
					textX = markerX - 4f;
					text = text + Resources.RS_KlEcktKl;
				}
				graphics.DrawLine(markerPen, markerX, 12f, markerX, 19f);
				graphics.DrawString(text, GuiConfig.Instance.SmallFont, blackBrush, textX, 20f);
				graphics.DrawString(Resources.RS_Strombereich_des_Wechselrichters_A, GuiConfig.Instance.SmallFont, blackBrush, new PointF(0f, 36f));
				graphics.DrawLine(ColorsPV.PenRed, 10, 50, 450, 50);
				// The current scale runs from the inverter's minimum current minus 10% of its
				// absolute maximum to that maximum plus 10%. For example, minimum 0 and maximum 20
				// give start -2, range 24 and scale 18.75, placing 20 A at x 412.5.
				double currentMargin = wrLimits.AbsMaxStromWR * 0.1;
				double currentStart = new ValidationWr(wr).MinStromWr - currentMargin;
				double currentEnd = wrLimits.AbsMaxStromWR + currentMargin;
				double currentRange = currentEnd - currentStart;
				// Guards against dividing by zero when the start and end coincide.
				if (currentRange == 0.0)
				{
					currentRange = 1.0;
				}
				double currentScale = 450.0 / currentRange;
				float absMaxCurrentX = Convert.ToSingle((wrLimits.AbsMaxStromWR - currentStart) * currentScale);
				// Both current bars start at x 10, not at a mapped minimum, so they show only
				// their upper limits.
				graphics.DrawLine(ColorsPV.PenYellow, 10f, 50f, absMaxCurrentX, 50f);
				graphics.DrawLine(tickPen, absMaxCurrentX, 52f, absMaxCurrentX, 55f);
				graphics.DrawString(Math.Round(wrLimits.AbsMaxStromWR, 1).ToString(), GuiConfig.Instance.SmallFont, labelBrush, absMaxCurrentX - 6f, 56f);
				float relMaxCurrentX = Convert.ToSingle((wrLimits.RelMaxStromWR - currentStart) * currentScale);
				graphics.DrawLine(ColorsPV.PenGreen, 10f, 50f, relMaxCurrentX, 50f);
				graphics.DrawLine(tickPen, relMaxCurrentX, 52f, relMaxCurrentX, 55f);
				graphics.DrawString(Math.Round(wrLimits.RelMaxStromWR, 1).ToString(), GuiConfig.Instance.SmallFont, labelBrush, relMaxCurrentX - 6f, 56f);
				float currentX = Convert.ToSingle((new ValidationWr(wr).StromWr - currentStart) * currentScale);
				markerX = currentX;
				string currentText = Math.Round(new ValidationWr(wr).StromWr, 1).ToString();
				if (currentX > 450f)
				{
					markerX = 450f;
					currentText = Resources.RS_GrEcktKl + currentText;
				}
				// Unlike the factor marker, this one is pinned at 10 only at or below x 0, so
				// values between 0 and 10 are drawn at their own position.
				if (currentX <= 0f)
				{
					markerX = 10f;
					currentText = currentText + Resources.RS_KlEcktKl;
				}
				graphics.DrawLine(markerPen, markerX, 48f, markerX, 55f);
				graphics.DrawString(currentText, GuiConfig.Instance.SmallFont, blackBrush, markerX - 20f, 56f);
			}
			finally
			{
				if (graphics != null)
				{
					((IDisposable)graphics).Dispose();
				}
			}
			// The Graphics object is already disposed here, but the bitmap it drew on remains
			// valid for display.
			pictureBoxConstraints.Image = bitmap;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			pictureBoxConstraints = new PictureBox();
			((ISupportInitialize)pictureBoxConstraints).BeginInit();
			SuspendLayout();
			pictureBoxConstraints.Dock = DockStyle.Fill;
			pictureBoxConstraints.ImeMode = ImeMode.NoControl;
			pictureBoxConstraints.Location = new Point(0, 0);
			pictureBoxConstraints.Name = "pictureBoxConstraints";
			pictureBoxConstraints.Size = new Size(468, 69);
			pictureBoxConstraints.SizeMode = PictureBoxSizeMode.CenterImage;
			pictureBoxConstraints.TabIndex = 7;
			pictureBoxConstraints.TabStop = false;
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(pictureBoxConstraints);
			Name = "InverterConstraints";
			Size = new Size(468, 69);
			((ISupportInitialize)pictureBoxConstraints).EndInit();
			ResumeLayout(false);
		}
	}
}

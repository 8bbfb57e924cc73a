/*
 * Paints a compass rose into a panel during its Paint event: the letters N, S, E and W at the
 * edges, a circle, a cross through the centre, and a two-coloured needle turned by the given
 * azimuth. All sizes come from the panel's dimensions, with the font height set to a tenth of the
 * panel height, so the drawing scales with the panel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using QuareTix.PVSOL;
using QuareTix.PVSOL.Configuration;

namespace CompassRendering
{ 
    internal class CompassRenderer
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void DrawCompass( float azimuth, Panel panel, PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            e.Graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;


            int center = panel.Width / 2;
            int center_vert = panel.Height / 2;
            // Needle length from centre to tip; for a 300-pixel-high panel this is 100 pixels.
            int angle_side = panel.Height / 3;



            Font font = new Font(StringTable.StringTable.GetString2(248384), panel.Height / 10);
            int hor_start = center - font.Height/2;
            int vert_start = center_vert - font.Height/2;
            int vert_end = panel.Height - font.Height;

            Pen p = new Pen(Brushes.Gray);
             p.Width = 1;
             p.LineJoin = System.Drawing.Drawing2D.LineJoin.Bevel;

                SolidBrush brush = new SolidBrush(ColorsPV.Hints);
                PointF point_text = new PointF(hor_start, 1);  
                e.Graphics.DrawString(QuareTix.Properties.Resources.RS_NordKurz, font, brush, point_text);
             
                point_text.X = hor_start;
                point_text.Y = vert_end;

                e.Graphics.DrawString(QuareTix.Properties.Resources.RS_SuedenKurz, font, brush, point_text);


                
                point_text.X = panel.Width - font.Height;
                point_text.Y = vert_start;

                e.Graphics.DrawString(QuareTix.Properties.Resources.RS_OstenKurz, font, brush, point_text);

                point_text.X = 1;
                point_text.Y = vert_start;
                e.Graphics.DrawString(QuareTix.Properties.Resources.RS_WestenKurz, font, brush, point_text);

              // The circle is inset by one font height on each side, so it stays inside the
              // letters.
              e.Graphics.DrawEllipse(p,
                 new RectangleF(font.Height+1,font.Height+1, panel.Width - font.Height * 2 - 1, panel.Height - font.Height * 2 - 1));
                  
              PointF p_p_down = new PointF(center,(float) vert_end), p_p_up = new PointF(center,(float)font.Height);
                e.Graphics.DrawLine(p, p_p_down, p_p_up);
             
                // The second line runs horizontally through the vertical centre, crossing the
                // first one.
                p_p_down.X = vert_end;
                p_p_down.Y = center_vert;
                p_p_up.X = font.Height;
                p_p_up.Y = center_vert;

                e.Graphics.DrawLine(p, p_p_down, p_p_up);
                // The azimuth is taken in radians, and π/2 is subtracted so that 0 points up on
                // screen, where y grows downward. For azimuth 0, cos is 0 and sin is -1, so the
                // tip lands at (center, center_vert - angle_side).
                double angle = azimuth - Math.PI/2.0;
                // This angle is exactly opposite the tip, so d and e_ point along the needle's
                // tail.
                double angle_p = azimuth - 3 * Math.PI/2.0;
                float x_pos = (float)Math.Cos(angle);
                float y_pos = (float)Math.Sin(angle);
                float a = x_pos * angle_side;
                float b_ = y_pos * angle_side;

                float d = (float)Math.Cos(angle_p)*angle_side;
                float e_ = (float)Math.Sin(angle_p) * angle_side;
                float a1 = a / 3;
                float b1 = b_ / 3;
                // (y_pos, -x_pos)·6 is perpendicular to the needle direction. Adding and
                // subtracting it one third of the way out gives two side corners 12 pixels apart.
                float ax_3 = y_pos*6;
                float by_3 = x_pos * 6;
                PointF p1_nord = new PointF(center + a, center_vert + b_);
                PointF p2_1 = new PointF(center + a1 + ax_3, center_vert + b1 - by_3);
                PointF p3_1 = new PointF(center + a1 - ax_3, center_vert + b1 + by_3);
                // The tail corner sits at two thirds of the needle length on the opposite side.
                PointF p4 = new PointF(center + d / 1.5f, center_vert + e_ / 1.5f);

                PointF[] side_p = new PointF[]
                     {
                         p1_nord,p2_1,p3_1
                     };

                PointF[] side_green = new PointF[]
                     {
                         p4,p2_1,p3_1
                     };



                e.Graphics.FillPolygon(new SolidBrush(ColorsPV.BordersMainMenuFonts), side_p);
                // The tip triangle and the tail triangle share the two side corners and differ
                // only in fill colour.
                e.Graphics.FillPolygon(new SolidBrush(ColorsPV.BottomPanelsBordersToolBars), side_green);

                // This line runs the full needle length from the centre out through the tail side.
                e.Graphics.DrawLine(p, new PointF(center, center_vert), new PointF(center + d, center_vert + e_));

                p.Dispose();
        }
    }
}

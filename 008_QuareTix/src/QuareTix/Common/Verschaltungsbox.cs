using System.Windows.Forms;

namespace QuareTix.Common
{
    /// <summary>
    /// The wiring boxes FormVerschaltung builds for a group of one, two or three inverters of the
    /// same type, written from their base AbstractVerschaltungsbox and that caller: the inverter
    /// part (TeilWR) on the left, one wiring part (TeilVerschaltung) per inverter stacked beside it.
    /// </summary>
    public class Verschaltungsbox : AbstractVerschaltungsbox
    {
        public override AbstractVerschaltungsbox ErzeugeVerschaltungsbox()
        {
            return new Verschaltungsbox();
        }

        /// <summary>The wiring parts this box shows, one per inverter.</summary>
        protected virtual TeilVerschaltung[] Parts
        {
            get { return new[] { aTeilVS }; }
        }

        public override void Load()
        {
            aTeilWR.Load();
            Controls.Add(aTeilWR);
            aTeilWR.BringToFront();
            foreach (TeilVerschaltung part in Parts)
            {
                // Only the first part receives the module field colours from the base class.
                part.ModulFeldFarbe = aTeilVS.ModulFeldFarbe;
                part.Load();
                Controls.Add(part);
                part.BringToFront();
            }
        }

        public override void Adapt()
        {
            aTeilWR.Location = new System.Drawing.Point(0, 0);
            int top = 0;
            foreach (TeilVerschaltung part in Parts)
            {
                part.Location = new System.Drawing.Point(aTeilWR.Width, top);
                top += part.Height;
            }
            Width = aTeilWR.Width + aTeilVS.Width;
            Height = System.Math.Max(aTeilWR.Height, top);
        }
    }

    public class ZweierVerschaltungsbox : Verschaltungsbox
    {
        public override AbstractVerschaltungsbox ErzeugeVerschaltungsbox()
        {
            return new ZweierVerschaltungsbox();
        }

        protected override TeilVerschaltung[] Parts
        {
            get { return new[] { aTeilVS, aTeilVS1 }; }
        }
    }

    public class DreierVerschaltungsbox : Verschaltungsbox
    {
        public override AbstractVerschaltungsbox ErzeugeVerschaltungsbox()
        {
            return new DreierVerschaltungsbox();
        }

        protected override TeilVerschaltung[] Parts
        {
            get { return new[] { aTeilVS, aTeilVS1, aTeilVS2 }; }
        }
    }
}

/*
 * Wraps chart legend labels longer than a given span by inserting one line break, preferring the
 * last space that still fits within the span.
 */
using System.Collections;
using QuareTix.Source.GarroTix;
using Infragistics.UltraChart.Resources;

namespace QuareTix.Source.GarroTix
{
	public class LabelRenderer: IRenderLabel
	{
		private readonly int _span; //Max character length of a line

        public LabelRenderer(int span)
        {
            _span = span;
        }

		public string ToString(Hashtable context)
		{
			var rawLabel = (string) context["LABEL"];
			if(rawLabel.Length > _span)
			{
				var firstSpace = rawLabel.IndexOf(' ') + 1;
				// With no space, IndexOf returns -1 and so yields 0. That case, or a first word
				// longer than the span, forces a hard cut at the span.
				if(firstSpace > _span || firstSpace == 0)
				{
					rawLabel = rawLabel.Substring(0, _span)
					           + '\n' + rawLabel.Substring(_span, rawLabel.Length - _span);
				}
				else
				{
					int lastSpace, start = firstSpace;
					// Walks forward space by space. With span 10, "abc defg hijkl" moves the break
					// from 4 to 9, finds no further space and yields "abc defg \nhijkl". Only one
					// break is added, so the tail may still exceed the span.
					while(start < _span)
					{
						lastSpace = rawLabel.Remove(0, firstSpace).IndexOf(' ');

						lastSpace += firstSpace + 1;
						if (lastSpace > _span || lastSpace == firstSpace) break;
						firstSpace = lastSpace;
						start = firstSpace;
					}
					rawLabel = rawLabel.Substring(0, firstSpace)
					           + '\n' + rawLabel.Substring(firstSpace, rawLabel.Length - firstSpace);
				}
			}
			return rawLabel;
		}
	}
}

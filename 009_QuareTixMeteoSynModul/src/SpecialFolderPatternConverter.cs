/*
 * Writes a special folder's path into a log4net pattern: the converter's Option names an
 * Environment.SpecialFolder member, matched case-insensitively, and an unknown name throws from
 * Enum.Parse.
 */
using System;
using System.IO;
using log4net.Util;

namespace QuareTix.MeteoSynModul
{
    public class SpecialFolderPatternConverter : PatternConverter
    {
        public override void Convert(TextWriter writer, object state)
        {
            Environment.SpecialFolder specialFolder =
                (Environment.SpecialFolder)Enum.Parse(typeof(Environment.SpecialFolder), Option, true);

            writer.Write(Environment.GetFolderPath(specialFolder));
        }
    }
}

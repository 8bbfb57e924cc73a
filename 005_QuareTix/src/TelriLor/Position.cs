/*
 * A string list that also carries a descriptive text.
 */
using System.Collections.Generic;

namespace QuareTix.TelriLor
{
    public class Position : List<string>
    {
        /// <summary>
        /// Beschreibender Text
        /// </summary>
        public string BeschreibenderText {get; set;}
    }
}

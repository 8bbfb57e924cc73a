/*
 * Builds a reverse lookup from a tab-separated text file: every entry listed in a line's second
 * column becomes a key whose value is that line's first column.
 */
using System.Collections.Generic;
using System.Linq;
using QuareTix.PVSOL.Configuration;
using System.IO;
using System.Collections;

namespace QuareTix.PVexpress.Deklarationen
{
    public class AdressFormate : Dictionary<string, string>
    {
        public void Load()
        {
            StreamReader _textReader = new StreamReader(ConfigInfo.AdressFormatePath);
            string Standard = "";
            ArrayList nodeList = new ArrayList();
            // Standard starts non-null so the loop is entered; ReadLine returns null at end of
            // file, which ends it.
            while (!(Standard == null))
            {
                Standard = _textReader.ReadLine();
                if (Standard != null) nodeList.Add(Standard);
            }
            _textReader.Close();
            foreach (string node in nodeList)
            {
                // For a line "X\tA, B", name is "X" and the keys "A" and "B" both map to it; a
                // line without a tab makes split[1] throw.
                var split = node.Split('\t').ToList();
                var name = split[0];
                var last = split[1];
                var splitLast = last.Split(new[] {',', ' '}, System.StringSplitOptions.RemoveEmptyEntries).ToList();
                foreach (var i in splitLast)
                {
                    // Add throws on a key already present, so each key may appear only once in the
                    // file, and calling Load again on a filled instance throws.
                    this.Add(i,name);    
                }
            }
        }
    }
}

// Part of the List & Label stand-in: the pages it renders. A page is a list of text lines whose
// columns are separated by tabs. The preview file is UTF-8 text, one line per line, pages
// separated by a line holding only a form feed. Pages are drawn on an A4 sheet measured in
// 1/100 inch (the unit of a printer's Graphics; a pixel in a bitmap at zoom 1).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;

namespace combit.ListLabel16
{
    internal static class PageRenderer
    {
        public const int LinesPerPage = 60;
        public const int PageWidth = 827;
        public const int PageHeight = 1169;
        private const float Margin = 60f;
        private const float LineHeight = 17f;
        private const string PageBreak = "\f";

        public static string Line(IEnumerable<object> values)
        {
            return string.Join("\t", values.Select(v => Convert.ToString(v).Replace('\t', ' ').Replace('\r', ' ').Replace('\n', ' ')));
        }

        public static void WritePreviewFile(string path, List<List<string>> pages)
        {
            File.WriteAllLines(path, pages.SelectMany((page, i) => i == 0 ? page : new[] { PageBreak }.Concat(page)), Encoding.UTF8);
        }

        public static List<List<string>> ReadPreviewFile(string path)
        {
            var pages = new List<List<string>> { new List<string>() };
            foreach (var line in File.ReadAllLines(path, Encoding.UTF8))
            {
                if (line == PageBreak)
                    pages.Add(new List<string>());
                else
                    pages[pages.Count - 1].Add(line);
            }
            return pages;
        }

        public static void WriteRtf(string path, List<List<string>> pages)
        {
            var rtf = new StringBuilder(@"{\rtf1\ansi\deff0{\fonttbl{\f0 Arial;}}\fs18 ");
            for (int i = 0; i < pages.Count; i++)
            {
                if (i > 0)
                    rtf.Append(@"\page ");
                foreach (var line in pages[i])
                    rtf.Append(string.Join(@"\tab ", line.Split('\t').Select(RtfText))).Append(@"\par ").AppendLine();
            }
            File.WriteAllText(path, rtf.Append('}').ToString(), Encoding.ASCII);
        }

        private static string RtfText(string text)
        {
            var result = new StringBuilder();
            foreach (char c in text)
            {
                if (c == '\\' || c == '{' || c == '}')
                    result.Append('\\').Append(c);
                else if (c > 127)
                    result.Append(@"\u").Append((int)(short)c).Append('?');
                else
                    result.Append(c);
            }
            return result.ToString();
        }

        /// <summary>Draws one page: its lines in equal columns, the page number at the foot.</summary>
        public static void Draw(Graphics g, List<string> lines, int pageIndex, int pageCount)
        {
            g.FillRectangle(Brushes.White, 0, 0, PageWidth, PageHeight);
            using (var font = new Font(FontFamily.GenericSansSerif, 12f, FontStyle.Regular, GraphicsUnit.World))
            using (var format = new StringFormat(StringFormatFlags.NoWrap) { Trimming = StringTrimming.EllipsisCharacter })
            {
                float y = Margin;
                foreach (var line in lines)
                {
                    var columns = line.Split('\t');
                    float width = (PageWidth - 2 * Margin) / columns.Length;
                    for (int c = 0; c < columns.Length; c++)
                        g.DrawString(columns[c], font, Brushes.Black, new RectangleF(Margin + c * width, y, width, LineHeight), format);
                    y += LineHeight;
                }
                format.Alignment = StringAlignment.Center;
                g.DrawString((pageIndex + 1) + " / " + pageCount, font, Brushes.Black, new RectangleF(0, PageHeight - Margin, PageWidth, LineHeight), format);
            }
        }

        public static Bitmap Render(List<string> lines, int pageIndex, int pageCount, double zoom)
        {
            var bitmap = new Bitmap((int)(PageWidth * zoom), (int)(PageHeight * zoom));
            using (var g = Graphics.FromImage(bitmap))
            {
                g.ScaleTransform((float)zoom, (float)zoom);
                Draw(g, lines, pageIndex, pageCount);
            }
            return bitmap;
        }
    }
}

/*
 * Turns a RegionalTemplate value into localized display text taken from the resources.
 * LocalizedTitel picks the region's name. LocalizedHint formats that name into a hint sentence and
 * appends a formatted default value for that region. A template with no case falls back to the
 * general resource strings.
 */
namespace QuareTix.Deklarationen
{
    public static class EnumExtentions
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string LocalizedHint(this RegionalTemplate template)
        {
            // Kept only for templates that match no case below.
            string result = Properties.Resources.RS_RegionalHintGeneral;
            // Built for every template, even when the general fallback is returned and this text
            // is dropped. It puts the title into RS_RegionalHintFor and then appends StringTable
            // entry 8074.
            string HintOnly = string.Format(Properties.Resources.RS_RegionalHintFor, LocalizedTitel(template)) + StringTable.StringTable.GetString2(8074);
            switch (template)
            {
                case RegionalTemplate.DEU:
                    // string.Format uses the current culture, so under a German culture 4.6 is
                    // written as "4,6". AUT below gets the same value, GBR gets 3.68 and ITA gets
                    // 6.
                    result = HintOnly + string.Format(Properties.Resources.RS_VorgabeSchieflast, 4.6);
                    break;
                case RegionalTemplate.USA:
                    // Only USA uses RS_VorgabeSystemspannung instead of RS_VorgabeSchieflast, here
                    // with the integer 600.
                    result = HintOnly + string.Format(Properties.Resources.RS_VorgabeSystemspannung, 600);
                    break;
                case RegionalTemplate.GBR:
                    result = HintOnly + string.Format(Properties.Resources.RS_VorgabeSchieflast, 3.68);
                    break;
                case RegionalTemplate.ITA:
                    result = HintOnly + string.Format(Properties.Resources.RS_VorgabeSchieflast, 6);
                    break;
                case RegionalTemplate.AUT:
                    result = HintOnly + string.Format(Properties.Resources.RS_VorgabeSchieflast, 4.6);
                    break;
            }
            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string LocalizedTitel(this RegionalTemplate template)
        {
            // This fallback also feeds LocalizedHint, whose hint text always includes the title.
            string result = Properties.Resources.RS_RegionalTextGeneral;
            switch (template)
            {
                case RegionalTemplate.DEU:
                    result = Properties.Resources.RS_RegionalTextDeutschland;
                    break;
                case RegionalTemplate.USA:
                    result = Properties.Resources.RS_RegionalTextUSA;
                    break;
                case RegionalTemplate.GBR:
                    result = Properties.Resources.RS_RegionalTextUK;
                    break;
                case RegionalTemplate.ITA:
                    result = Properties.Resources.RS_RegionalTextItaly;
                    break;
                case RegionalTemplate.AUT:
                    result = Properties.Resources.RS_RegionalTextÖsterreich;
                    break;
            }
            return result;
        }
    }
}

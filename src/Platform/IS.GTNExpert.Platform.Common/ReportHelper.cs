namespace IS.GTNExpert.Platform.Common
{
    public static class ReportHelper
    {
        /// <summary>
        /// The text cut to at most length characters, at the last whitespace inside that limit
        /// when there is one, so that no word is split.
        /// </summary>
        public static string GetFirstTillWhitespace(string text, int length)
        {
            if (text == null || text.Length <= length)
            {
                return text;
            }
            var cut = text.Substring(0, length);
            for (var i = cut.Length - 1; i > 0; i--)
            {
                if (char.IsWhiteSpace(cut[i]))
                {
                    return cut.Substring(0, i);
                }
            }
            return cut;
        }
    }
}

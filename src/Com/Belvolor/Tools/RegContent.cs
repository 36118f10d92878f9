namespace Com.Belvolor.Tools
{
    /// <summary>
    /// Filter of the words an SMS may not carry.
    /// </summary>
    public class RegContent
    {
        private readonly string[] words;

        /// <summary>
        /// words: the forbidden words, separated by commas ("" for none).
        /// </summary>
        public RegContent(string words)
        {
            this.words = words.Split(new char[] { ',' }, System.StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// The content with each forbidden word starred out.
        /// </summary>
        public string ExistStr(string content)
        {
            foreach (string word in words)
                content = content.Replace(word, new string('*', word.Length));
            return content;
        }
    }
}

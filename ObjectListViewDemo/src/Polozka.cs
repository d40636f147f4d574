namespace WordAddIn1
{
    using System.Collections.Generic;
    using System.Text.RegularExpressions;
    using System.Xml.Serialization;

    /// <summary>
    /// A merge-field item of the task pane: its group, its name, a preview (HTML) and its formats.
    /// </summary>
    public class Polozka
    {
        public Polozka()
        {
        }

        public Polozka(string nazevSkupiny, string nazev)
        {
            NazevSkupiny = nazevSkupiny;
            Nazev = nazev;
        }

        [XmlAttribute]
        public string NazevSkupiny { get; set; }

        [XmlAttribute]
        public string Nazev { get; set; }

        public string PreviewText { get; set; }

        /// <summary>
        /// The preview without its HTML tags: the row's description line.
        /// </summary>
        public string PreviewTextNoHtml => Regex.Replace(PreviewText ?? "", "<[^>]*>", "");

        public List<Format> Formaty { get; set; } = new List<Format>();
    }
}

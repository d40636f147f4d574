namespace WordAddIn1
{
    using System.Xml.Serialization;

    /// <summary>
    /// One format of an item: the code of the merge field that it inserts.
    /// </summary>
    public class Format
    {
        [XmlAttribute]
        public string MergeFieldCode { get; set; }
    }
}

using System;
using System.Xml;

namespace Google.GData.Client
{
    /// <summary>
    /// GDataBatchFeedData element to communicate batch specs 
    /// 
    /// Looks like <br/>
    ///     &lt;gBatch:batchData
    ///             type="query|insert|update|delete" /&gt; 
    /// </summary>
    [Serializable]
    public class GDataBatchFeedData : IExtensionElementFactory
    {
        /// <summary>
        /// Default means no batch operation, and no element is written.
        /// </summary>
        private GDataBatchOperationType operationType = GDataBatchOperationType.Default;

        /// <summary>
        /// implementation of the IExtensionElement method;
        /// reading this element is not supported and always throws
        /// </summary>
        /// <param name="node">the current xml Node, will be null for
        /// an empty element</param>
        /// <param name="parser">the current AtomParser, often NULL</param>
        /// <returns></returns>
        public IExtensionElementFactory CreateInstance(XmlNode node, AtomFeedParser parser)
        {
            // Reading is not supported, so parsing this element always fails.
            throw new Exception("Feed element reader not implemented for GDataBatchFeedData");
        }

        /// <summary>
        /// saves this object as XML
        /// </summary>
        /// <param name="writer">the Xmlwriter to write to</param>
        public void Save(XmlWriter writer)
        {
            // Checked before the Default test, so a null writer throws even when nothing would be
            // written.
            if (writer == null)
            {
                throw new ArgumentNullException("writer");
            }
            if (Type == GDataBatchOperationType.Default)
            {
                // With Default the element is left out entirely instead of being written without a
                // type.
                return; //always use default
            }
            writer.WriteStartElement(XmlPrefix, XmlName, XmlNameSpace);

            // The enum member name is written as-is for the type attribute.
            writer.WriteAttributeString("type", operationType.ToString());
            writer.WriteEndElement();
        }

        /// <summary>
        /// accessor method to set/get the operation. Default is no operation 
        /// specified.
        /// </summary>
        public GDataBatchOperationType Type
        {
            get { return this.operationType; }
            set { this.operationType = value; }
        }

        /// <summary>
        /// XmlName property - returns the string that represents the element's local name
        /// </summary>
        public String XmlName
        {
            get { return "batchData"; }
        }

        /// <summary>
        /// XmlNameSpace property - returns the string that represents the element's namespace
        /// </summary>
        public String XmlNameSpace
        {
            get
            {
                return "http://schemas.google.com/gdata/batch";
            }
        }

        /// <summary>
        /// XmlPrefix property - returns the string that represents the element's namespace prefix
        /// </summary>
        public String XmlPrefix
        {
            get { return BaseNameTable.gBatchPrefix; }
        }
    }
}

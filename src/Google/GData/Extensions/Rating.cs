using System;
using System.Globalization;

namespace Google.GData.Extensions
{
    /// <summary>
    /// this class defines a rating element this is used in the media rss extension
    /// 
    /// from their spec: 'The rating tag ("http://search.yahoo.com/mrss/rating") 
    /// may be used to specify information 
    /// about whether the content contains potentially objectionable material.'
    /// </summary>
    [Serializable]
    public partial class Rating : SimpleAttribute
    {
        /// <summary>
        /// default empty constructor, initializes iself
        /// </summary>
        public Rating()
            : base(XmlSchemaElement, GMediaNameTable.gPrefix, Google.GData.Client.BaseNameTable.gNamespace)
        {
            // Min and max start at the default bounds so a new rating is already on the fixed
            // scale.
            this.Attributes.Add(GMediaNameTable.Min, GMediaNameTable.DefaultMinRating);
            this.Attributes.Add(GMediaNameTable.Max, GMediaNameTable.DefaultMaxRating);
            // NumRaters and Average start as null, so reading either before it is set throws,
            // because the number parsers reject null.
            this.Attributes.Add(GMediaNameTable.NumRaters, null);
            this.Attributes.Add(GMediaNameTable.Average, null);
        }

        /// <summary>
        /// the average rating
        /// </summary>
        public double Average
        {
            // Invariant culture keeps a dot as separator, so 4.5 is written "4.5" on every locale.
            set { this.Attributes[GMediaNameTable.Average] = value.ToString(CultureInfo.InvariantCulture);}
            get { return Double.Parse(this.Attributes[GMediaNameTable.Average] as String, CultureInfo.InvariantCulture); }
        }

        /// <summary>
        /// the maximum rating, for now the value must be 5, otherwise 
        /// an exception gets thrown
        /// </summary>
        public int Max
        {
            get { return Int16.Parse(this.Attributes[GMediaNameTable.Max] as String); }
            set
            {
                // Only 5 is accepted; any other value throws and the attribute is left unchanged.
                if (value != 5)
                {
                    throw new ArgumentOutOfRangeException(GMediaNameTable.GMediaMaxOutOfRange);
                }
                this.Attributes[GMediaNameTable.Max] = value.ToString(CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// the minimum rating, for now the value must be 1, otherwise an 
        /// exception gets thrown
        /// </summary>
        public int Min
        {
            get { return Int16.Parse(this.Attributes[GMediaNameTable.Min] as String); }
            set 
            {
                // Only 1 is accepted; any other value throws and the attribute is left unchanged.
                if (value != 1)
                {
                    throw new ArgumentOutOfRangeException(GMediaNameTable.GMediaMinOutOfRange);
                }
                this.Attributes[GMediaNameTable.Min] = value.ToString(CultureInfo.InvariantCulture); 
            }
        }

        /// <summary>
        /// the number of people who rated this media
        /// </summary>
        public int NumRaters
        {
            get { return Int32.Parse(this.Attributes[GMediaNameTable.NumRaters] as String); }
            set { this.Attributes[GMediaNameTable.NumRaters] = value.ToString(CultureInfo.InvariantCulture); }
        }

        /// <summary>
        /// accessor to the inner value
        /// </summary>
        public int Value
        {
            get { return Int16.Parse(this.Attributes[AtomParserNameTable.XmlAttributeValue] as String); }
            set 
            {
                // The range is 1 to 5 inclusive; 0 or 6 throw before anything is written.
                if (value < 1 || value > 5)
                {
                    throw new ArgumentOutOfRangeException(GMediaNameTable.GMediaValueOutOfRange);
                }
                this.Attributes[AtomParserNameTable.XmlAttributeValue] = value.ToString(CultureInfo.InvariantCulture); 
            }
        }
    }
}

// The other part of the partial element classes in Youtube.cs and Rating.cs: their element names.

namespace Google.GData.YouTube
{
    public partial class Uploaded
    {
        public const string XmlSchemaElement = "uploaded";
    }

    public partial class LastName
    {
        public const string XmlSchemaElement = "lastName";
    }

    public partial class Hobbies
    {
        public const string XmlSchemaElement = "hobbies";
    }
}

namespace Google.GData.Extensions
{
    public partial class Rating
    {
        public const string XmlSchemaElement = "rating";
    }
}

using System;

using Google.GData.Client;

namespace Google.GData.Extensions.Apps
{
	/// <summary>
	/// Class for parsing and creating list element.
	/// </summary>
	[Serializable]
	public class EmailListElement : ExtensionBase
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		public EmailListElement()
			: base(AppsNameTable.NSAppsMail, AppsNameTable.XmlAppsPrefix,
			AppsNameTable.XmlAppsNamespace)
		{
		}      

		/// <summary>
		/// Constructor. 
		/// </summary>
		/// <param name="name">String name of the mailing list.</param>
		public EmailListElement(string name) : this()
		{
			// Goes through the property so the name is stored as an attribute.
			Name = name;
		}

		/// <summary>
		/// Name property.
		/// </summary>
		public string Name
		{
			get
			{
				return Convert.ToString(Attributes[AppsNameTable.XmlAttributeEmailListName]);
			}
			set
			{
				// Assigning null stores null in the attribute.
				Attributes[AppsNameTable.XmlAttributeEmailListName] = value;
			}
		}
	}
}

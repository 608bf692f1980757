using System;
using Google.GData.Client;

namespace Google.GData.Extensions
{
    /// <summary>
    /// This shortcut class adds all kind extensions to a contacts object
    /// i.e. emails and the like
    /// </summary>
    [Serializable]
    public class ContactsKindExtensions
    {
        /// <summary>
        /// shortcut to add all contact kind extensions to a baseobject
        /// </summary>
        /// <param name="baseObject">object that can add extensions</param>
        public static void AddExtension(AtomBase baseObject)
        {
            // Adds one fresh instance of each contact kind; baseObject must not be null.
            baseObject.AddExtension(new EMail());
            baseObject.AddExtension(new IMAddress());
            baseObject.AddExtension(new Organization());
            baseObject.AddExtension(new PhoneNumber());
            baseObject.AddExtension(new Name());
            baseObject.AddExtension(new StructuredPostalAddress());
        }
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq; 
using System.Text;
 
using System.Xml;

namespace AdminYourTube
{    
    /// <summary>
    /// Xml File Access
    /// </summary>
    [Serializable()]
    public class XmlFile
    { 

        /// <summary>
        /// The event which will be called on change
        /// </summary>
        public  event XmlFileEvents DataChanged;

        /// <summary>
        /// This variable determines whether to call events or not call it
        /// </summary>
        bool maskEvents = false;
        /// <summary>
        /// The actual xml text where the xmlDocument will always sync with it
        /// </summary>
        string _XmlDocument = @"";

        /// <summary>
        /// The actual data xml document object
        /// </summary>
        [NonSerializedAttribute()]
        private XmlDocument xmlDocument;
        
        //section , entry , value
        private Dictionary<string ,Dictionary<string, string>  > lockUpDic;
        
        private string FileNameVar;

        private string m_rootName = "configuration";
         
        /// <summary>
        /// Initializing the file if file not exists it will be created see (ReLoadFile)
        /// </summary>
        /// <param name="fileName">
        /// The file from where to get the data
        /// </param>
        public XmlFile(string fileName)
        {
            // Cache of entry values, keyed by trimmed section name and then by entry name.
            lockUpDic = new Dictionary<string, Dictionary<string, string>>();
            this.FileName = fileName;
            // FileName must be set first because ReLoadFile reads it. A missing file gives a
            // document holding only the default configuration root, since RootName can only be
            // changed after construction.
            ReLoadFile();
        } 

        /// <summary>
        /// This function will be called when the data is changed in the xml file
        /// from the last save (changed by the program not exactly in the file disk)
        /// </summary>
        void xmlDocument_NodeChanged(object sender, XmlNodeChangedEventArgs e)
        {
            // if the user said don't do events no need to call the old value
            if (maskEvents) 
                return;
            
            // we will always sync for only if the events are on 
            _XmlDocument = this.xmlDocument.OuterXml;

            // no events from users attached
            if (DataChanged == null)
                return;

            // else call the events
            DataChanged(this);
        }

        /// <summary>
        /// If true won't call events on change
        /// </summary>
        public bool MaskEvents
        {
            get
            {
                return maskEvents;
            }
            set
            {
                // While true, the change handler also skips refreshing the _XmlDocument text, so
                // that text can lag behind the document until the next unmasked change.
                maskEvents = value;
            }
        }
        
        /// <summary>
        /// The file name and full path
        /// </summary>
        public string FileName
        {
            get
            {
                return FileNameVar;
            }
            private set
            {
                FileNameVar = value;
            }
        }

        /// <summary>
        /// The root name of the xmlfile default is "configuration"
        /// </summary>
        public string RootName
        {
            get
            {
                return m_rootName;
            }
            set
            {
                // Trimmed on set, and null throws. The value is used only when the root element is
                // created, so changing it has no effect on a document that already has a root.
                this.m_rootName = value.Trim();
            }
        }

        #region public enteries

        /// <summary>
        /// Set the value to inner xml of the file
        /// </summary>
        /// <param name="section">The Section</param>
        /// <param name="entry">The Entry name</param>
        /// <param name="valueString">The value xml string</param>
        /// <returns></returns>
        public bool SetValue(string section, string entry, string valueString)
        {
            try
            {
                // f_CreateAll adds any missing section and entry before the value is parsed, so
                // they stay in the document even when setting the value throws and false is
                // returned. valueString is parsed as markup, so text holding & or < must already
                // be escaped.
                var n = f_CreateAll(section, entry);
                // xml parse; a null value empties the entry.
                if (valueString != null)
                    n.InnerXml = valueString;
                else
                    n.InnerText = null;
                // The cache keeps valueString exactly as given, and GetValue returns that string
                // instead of reading InnerXml back from the document. It is keyed by the trimmed
                // names, as GetValue looks them up.
                add_lockup_pair(section.Trim(), entry.Trim(), valueString);
                return true;
            }
            catch
            {
                return false;
            }           
        }

        /// <summary>
        /// Get the Value of the Entry of the section in the xml file
        /// </summary>
        /// <param name="section">The Section</param>
        /// <param name="entry">The Entry Name</param>
        /// <returns></returns>
        public string GetValue(string section, string entry)
        {
            try
            {
                section = section.Trim();
                entry = entry.Trim();
                // Answers from the cache before the document is queried, so a cached value is
                // returned even if the node was changed by other means. The cache is filled by
                // SetValue and by earlier reads, and emptied by LoadXmlTxt and ClearFile.
                if (lockUpDic.ContainsKey(section) && lockUpDic[section].ContainsKey(entry))
                    return lockUpDic[section][entry];
                
                string xPath = f_XmlSlashes(section) + @"/" + f_ParseForXmlChar(entry);
                XmlElement root = this.xmlDocument.DocumentElement;
                XmlNode nn = root.SelectSingleNode(xPath);
                if (nn == null)
                    return null;                
                // Caches the read so repeat calls skip the query. A missing entry is not cached,
                // so it is queried every time.
                add_lockup_pair(section, entry , nn.InnerXml);
                return nn.InnerXml;
            }
            catch
            {
                return null;
            }                        
        }

        /// <summary>
        /// Get Attributes of an Entry
        /// </summary>
        /// <param name="section">The section</param>
        /// <param name="entry">The entry</param>
        /// <returns></returns>
        public List<string> GetAttributesNames(string section, string entry)
        {
            List<string> retAttrs = new List<string>();
            try
            {
                section = section.Trim();
                entry = entry.Trim();
                XmlElement root = this.xmlDocument.DocumentElement;
                XmlNode nn = root.SelectSingleNode(f_XmlSlashes(section) + @"/" + f_ParseForXmlChar(entry));
                if (nn == null)
                    return retAttrs;
                foreach (XmlAttribute attr in nn.Attributes)
                { 
                    // n holds the entry's own name rather than user data, so it is left out of the
                    // list.
                    if (attr.Name == @"n")
                        continue;
                    retAttrs.Add(attr.Name);
                }
            }
            catch
            {

            }
            return retAttrs;
        }

        /// <summary>
        /// Get Attrubutes of a section
        /// </summary>
        /// <param name="section">The section</param>
        /// <returns></returns>
        public List<string> GetAttributesNames(string section)
        {
            List<string> retAttrs = new List<string>();
            try
            {
                XmlElement root;
                XmlNode node;
                section = section.Trim();                
                root = this.xmlDocument.DocumentElement;
                node = root.SelectSingleNode(f_XmlSlashes(section));
                if (node == null)
                    return retAttrs;
                // This overload adds each attribute's value (InnerXml), not its name, and the
                // section's own n key is included.
                foreach (XmlAttribute attr in node.Attributes)
                    retAttrs.Add(attr.InnerXml);
            }
            catch
            {

            }
            return retAttrs;
        }

        /// <summary>
        /// Get attributes from the root element
        /// </summary>
        /// <returns>list of the attributes inner xmls</returns>
        public List<string> GetAttributesNames()
        {
            List<string> retAttrs = new List<string>();
            try
            {
                // As with the section overload, attribute values are collected rather than names.
                var root = this.xmlDocument.DocumentElement;                
                // enumerate over all attributes
                foreach (XmlAttribute attr in root.Attributes)
                    retAttrs.Add(attr.InnerXml);
            }
            catch
            {

            }
            return retAttrs;
        }
   
        /// <summary>
        /// Get the Attribute of some Entry of a section value
        /// </summary>
        /// <param name="section">The section</param>
        /// <param name="entry">The entry</param>
        /// <param name="attributeName">The attribute name</param>
        /// <returns></returns>
        public string GetAttribute(string section, string entry, string attributeName)
        {
            try
            {
                section = section.Trim();
                entry = entry.Trim();
                attributeName = attributeName.Trim();
                XmlElement root = this.xmlDocument.DocumentElement;
                XmlNode node = root.SelectSingleNode(f_XmlSlashes(section)
                    + @"/" + f_ParseForXmlChar(entry));
                return f_GetAttribute(node , attributeName);                
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Get an Attribute of some section value
        /// </summary>
        /// <param name="section">The section</param>
        /// <param name="attributeName">The attribute name</param>
        /// <returns></returns>
        public string GetAttribute(string section , string attributeName)
        {
            try
            {
                section = section.Trim();                
                attributeName = attributeName.Trim();
                XmlElement root = this.xmlDocument.DocumentElement;
                XmlNode node = root.SelectSingleNode(f_XmlSlashes(section));                        
                return f_GetAttribute(node, attributeName);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// get an Attribute of the root element
        /// </summary>
        /// <param name="attributeName">the attrubute name</param>
        /// <returns>the attribute value</returns>
        public string GetAttribute( string attributeName)
        {
            try
            {                
                attributeName = attributeName.Trim();
                XmlElement root = this.xmlDocument.DocumentElement;
                var retData = f_GetAttribute(root, attributeName);                
                return retData;
                               
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Set some attribute of an entry
        /// </summary>
        /// <param name="section">The section</param>
        /// <param name="entry">The Entry Name</param>
        /// <param name="attributeName">The attribute name</param>
        /// <param name="value">The attribute value</param>
        public void SetAttribute(string section, string entry, string attributeName, string value)
        {
            // Errors such as a null name or a badly escaped value are ignored, and nothing reports
            // whether the attribute was set.
            try
            { 
                // Creates the section and entry if missing, so setting an attribute alone is
                // enough to add them.
                var node = f_CreateAll(section , entry);
                f_SetAttribute(node , attributeName , value);
            }
            catch { }
        }

        /// <summary>
        /// Set some attribute of a section
        /// </summary>
        /// <param name="section">The section</param>       
        /// <param name="attributeName">The attribute name</param>
        /// <param name="value">The attribute value</param>
        public void SetAttribute(string section, string attributeName, string value)
        {
            try
            {
                // Creates the section if missing, so setting an attribute alone is enough to add
                // it.
                var node = f_CreateAll(section);
                f_SetAttribute(node, attributeName, value);

            }
            catch { }
        }

        /// <summary>
        /// Set some attribute of the root element
        /// </summary>
        /// <param name="attributeName">the attribute name</param>
        /// <param name="value">the value of the attribute</param>
        public void SetAttribute( string attributeName, string value)
        {            
            try
            {
                // Does not call createAll, so when there is no root element nothing is set.
                var root = this.xmlDocument.DocumentElement;                
                f_SetAttribute(root, attributeName, value);
            }
            catch { }
        }

        /// <summary>
        /// Remove the Entry of the section Entry
        /// </summary>
        /// <param name="section">The section</param>
        /// <param name="entry">The Entry Name</param>
        /// <returns></returns>
        public bool RemoveEntry(string section, string entry)
        {
            try
            {

                section = section.Trim();
                entry = entry.Trim();
                XmlElement root = this.xmlDocument.DocumentElement;
                XmlNode node = root.SelectSingleNode(f_XmlSlashes(section)
                    + @"/" + f_ParseForXmlChar(entry));

                if (node == null)
                    return false;
                
                // Removed through ParentNode, which is the section node matched by the query.
                node.ParentNode.RemoveChild(node);
                
                // un mask the lockup
                if (lockUpDic.ContainsKey(section))
                    lockUpDic[section].Remove(entry);

                return true;

            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Remove this section
        /// </summary>
        /// <param name="section">the section name</param>
        /// <returns>false if can't found or kind of error ; true otherwise</returns>
        public bool RemoveSection(string section)
        {
            try
            {

                section = section.Trim();
                XmlElement root = this.xmlDocument.DocumentElement;
                // Only direct children of the root are searched, so root.RemoveChild below applies
                // to any node found.
                XmlNode node = root.SelectSingleNode(f_XmlSlashes(section));

                if (node == null)                
                    return false;
                // remove
                root.RemoveChild(node);
                // remove the lock up dictionary
                lockUpDic.Remove(section);
                return true;

            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Remove an attribute in a section , entry dile
        /// </summary>
        /// <param name="section">the section name</param>
        /// <param name="entry">the entry name</param>
        /// <param name="attributeName">the attribute name</param>
        /// <returns>false if failed true if done</returns>
        public bool RemoveAttribute(string section, string entry, string attributeName)
        {            
            try
            {

                section = section.Trim();
                entry = entry.Trim();       
                attributeName = attributeName.Trim();
                XmlElement root = this.xmlDocument.DocumentElement;
                XmlNode node = root.SelectSingleNode(f_XmlSlashes(section)
                    + @"/" + f_ParseForXmlChar(entry));

                if (node == null)
                    return false;
                // RemoveNamedItem returns null when no attribute has that name, which gives false.
                return node.Attributes.RemoveNamedItem(attributeName) != null;

            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Remove an attribute in a section , entry dile
        /// </summary>
        /// <param name="section">the section name</param>
        /// <param name="attributeName">the attribute name</param>
        /// <returns>false if failed true if done</returns>
        public bool RemoveAttribute(string section, string attributeName)
        {
            try
            {
                section = section.Trim();
                attributeName = attributeName.Trim();
                XmlElement root = this.xmlDocument.DocumentElement;
                XmlNode node = root.SelectSingleNode(f_XmlSlashes(section));

                if (node == null)
                    return false;
                return node.Attributes.RemoveNamedItem(attributeName) != null;

            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Clear the xml file
        /// </summary>
        public void ClearFile()
        {
            try {
                this.xmlDocument.RemoveAll();
                // After RemoveAll the document has no root element. Readers then return null,
                // empty or false until a section or entry setter calls createAll and rebuilds the
                // root from RootName.
                lockUpDic.Clear();
            }
            catch { }            
        }

        /// <summary>
        /// Get all the Entries of a section 
        /// </summary>
        /// <param name="section">The section to get all the entries of</param>
        /// <returns></returns>
        public List<string> GetEntryNames(string section)
        {
            List<string> retEntries = new List<string>();
            try
            {
                section = section.Trim();
                XmlElement root = this.xmlDocument.DocumentElement;
                XmlNodeList xmlNodes = root.SelectNodes(
                    f_XmlSlashes(section) + "/*[@n]" 
                );                
                // Every child with an n attribute counts as an entry, whatever its element name.
                foreach (XmlNode node in xmlNodes)
                    retEntries.Add(node.Attributes["n"].Value ?? "" );
            }
            catch
            {

            }
            return retEntries;
        }
        
        /// <summary>
        /// Get the names of sections
        /// </summary>
        /// <returns>the list of the sectionNames</returns>
        public List<string> GetSectionNames()
        {
            List<string> retEntries = new List<string>();
            try
            {                
                XmlElement root = this.xmlDocument.DocumentElement;
                // The // axis finds SectionOrRoot elements at any depth, while every other lookup
                // reads only direct children of the root.
                XmlNodeList xmlNodes = root.SelectNodes(
                    "//SectionOrRoot[@n]"
                );
                foreach (XmlNode node in xmlNodes)
                    retEntries.Add(node.Attributes["n"].Value ?? "");
            }
            catch
            {

            }
            return retEntries;
        }

        /// <summary>
        /// Get all entries countaining section coded in a dictionary entry -> value
        /// </summary>
        /// <param name="section">the section name</param>
        /// <returns></returns>
        public Dictionary<string, string> GetEntryValues(string section)
        {
            // Trimmed outside the try, so a null section throws here instead of returning an empty
            // dictionary.
            section = section.Trim();
            Dictionary<string, string> retOut = new Dictionary<string, string>();
            try
            {
                foreach (string entry in this.GetEntryNames(section))
                {
                    // Add throws on a repeated entry name. The exception is caught and the entries
                    // gathered so far are returned.
                    retOut.Add(entry, this.GetValue(section, entry));
                }
            }
            catch
            { 
            }   
            return retOut;
        }

        /// <summary>
        /// is this entry exists in the section
        /// </summary>
        /// <param name="section">the section</param>
        /// <param name="entry">the entry name</param>
        /// <returns></returns>
        public bool IsEntryExists(string section, string entry)
        {
            try
            {

                section = section.Trim();
                entry = entry.Trim();
                XmlElement root = this.xmlDocument.DocumentElement;
                XmlNode node = root.SelectSingleNode(f_XmlSlashes(section)
                    + @"/" + f_ParseForXmlChar(entry));                
                return node != null;

            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// is this section exists in the root document ?
        /// </summary>
        /// <param name="section">the section to check if exists</param>
        /// <returns>true if exists false otherwise</returns>
        public bool IsSectionExists(string section)
        {    
            try
            {
                section = section.Trim();
                XmlElement root = this.xmlDocument.DocumentElement;
                XmlNode node = root.SelectSingleNode(f_XmlSlashes(section));                
                return node != null;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Is this attribute exists
        /// </summary>
        /// <param name="section">The section name</param>
        /// <param name="entry">The entry name</param>
        /// <param name="attributeName">The attribute name</param>
        /// <returns>True if exists False otherwise</returns>
        public bool IsAttributeExists(string section, string entry, string attributeName)
        {
            try
            {

                section = section.Trim();
                entry = entry.Trim();
                attributeName = attributeName.Trim();

                XmlElement root = this.xmlDocument.DocumentElement;
                XmlNode node = root.SelectSingleNode(f_XmlSlashes(section)
                    + @"/" + f_ParseForXmlChar(entry));
                // If the entry is missing, node is null and the resulting NullReferenceException
                // is caught, giving false.
                return node.Attributes[attributeName] != null;                
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Is this attribute exists in the section
        /// </summary>
        /// <param name="section">the section name</param>
        /// <param name="attributeName">the attribute name</param>
        /// <returns>true if exists , false otherwise</returns>
        public bool IsAttributeExists(string section, string attributeName)
        {
            try
            {
                section = section.Trim();
                attributeName = attributeName.Trim();
                XmlElement root = this.xmlDocument.DocumentElement;
                XmlNode node = root.SelectSingleNode(f_XmlSlashes(section));
                // A missing section gives a null node, and the caught exception turns into false.
                return node.Attributes[attributeName] != null;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Is this attribute exists in the root 
        /// </summary>
        /// <param name="attributeName">the attribute name</param>
        /// <returns>true if exists , false otherwise</returns>
        public bool IsAttributeExists(string attributeName)
        {
            try
            {                
                attributeName = attributeName.Trim();
                XmlElement root = this.xmlDocument.DocumentElement;                
                return root.Attributes[attributeName] != null;
            }
            catch
            {
                return false;
            }
        }

        #endregion

        // Methods
        // -------

        /// <summary>
        /// Reload the file and reinitialize the data
        /// </summary>
        public void ReLoadFile()
        {
            // A missing file passes null, which keeps the current document. Read errors are not
            // caught and reach the caller.
            string tmpFile = null;
            if (File.Exists(FileName))
            {
                tmpFile = File.ReadAllText(FileName, System.Text.Encoding.UTF8);
            }
            // A file that fails to parse leaves the previous document in place, e.g. the bare
            // root when called from the constructor. That file is first copied beside itself
            // (FileName + ".bak"), so a later save over it loses nothing.
            bool loaded = LoadXmlTxt(tmpFile);            
            if (!loaded)
                File.Copy(FileName, FileName + ".bak", true);
        }

        /// <summary>
        /// Create all the document by root name (if we can't then we create the initialDocument)
        /// </summary>
        void createAll()
        {
            if (this.xmlDocument == null)
            {
                this.xmlDocument = new XmlDocument();
                // Handlers are attached only when the document object is first created. LoadXml
                // and RemoveAll reuse that object, so the handlers stay attached.
                this.xmlDocument.NodeChanged += new XmlNodeChangedEventHandler(xmlDocument_NodeChanged);
                this.xmlDocument.NodeInserted += new XmlNodeChangedEventHandler(xmlDocument_NodeChanged);
                this.xmlDocument.NodeRemoved += new XmlNodeChangedEventHandler(xmlDocument_NodeChanged);
            }
            // The root is built from RootName only when the document has no element, e.g. on first
            // use or after ClearFile. A loaded file keeps its own root name.
            if (this.xmlDocument.DocumentElement != null )
                return;
            var rootElement = this.xmlDocument.
                AppendChild(this.xmlDocument.CreateElement(this.RootName));
        }

        /// <summary>
        /// Load Xml Txt
        /// </summary>
        /// <param name="XmlTxt"></param>
        /// <returns></returns>
        public bool LoadXmlTxt(string XmlTxt)
        {
            string backUpString = null;
            try
            {
                //fristly create all with root name
                createAll();
                // The snapshot is taken after createAll, so it always holds at least the root
                // element to fall back on. Null or empty text keeps the current document as it is,
                // and only the cache is reset.
                backUpString = GetStringXml();
                // no errors (load the file)
                if (!string.IsNullOrEmpty(XmlTxt))
                    this.xmlDocument.LoadXml(XmlTxt);
                // clear the lockup table
                lockUpDic.Clear();
                return true;

            }
            catch {
                // restore the old document from the backup txt              
                try
                {
                    // Restores the snapshot and reports false. Because lockUpDic.Clear was not
                    // reached, the cache stays as it was before the call.
                    this.xmlDocument.LoadXml(backUpString);
                }
                catch { }
                return false;
            }            
        }

        /// <summary>
        /// Get XML Data as a string of the file
        /// </summary>
        /// <returns>the xml document string</returns>
        public string GetStringXml()
        {
            try
            {
                return this.xmlDocument.OuterXml;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Save BackUp of the current file
        /// </summary>
        /// <param name="backUpFile"></param>
        public void SaveBackUp(string backUpFile)
        {
            try
            {
                // Throws for a bare file name because GetDirectoryName returns an empty string.
                // That error is ignored, and the file is then saved relative to the current
                // directory.
                var di = Directory.CreateDirectory(Path.GetDirectoryName(backUpFile));
            }
            catch { }
            // Unlike the other members, errors from saving and rewriting the file are not caught
            // and reach the caller. The final text is the saved XML followed by a line break,
            // written as UTF-8 without a byte order mark. Nothing may precede the text, since an
            // XML declaration must come first in the file.
            this.xmlDocument.Save(backUpFile);

            // make a seperation in the file 
            File.WriteAllText
                 ( backUpFile
                  ,File.ReadAllText(backUpFile) + Environment.NewLine
                 );
            
        }

        /// <summary>
        /// save xmldocument to the xml file
        /// </summary>
        public void SaveDocument()
        {
            // Writes to FileName through SaveBackUp, so the folder is created if needed and the
            // same line break is appended.
            SaveBackUp(this.FileName);
        }

        /// <summary>
        /// create all entries
        /// </summary>
        /// <param name="section">The section name</param>
        /// <returns>the nodes</returns>
        XmlNode f_CreateAll(string section)
        {
            createAll(); // sure we build all;

            section = section.Trim();                        

            XmlElement root = this.xmlDocument.DocumentElement;
            
            XmlNode section_node = root.SelectSingleNode(f_XmlSlashes(section));

            if (section_node == null)
            {
                // we need to create it first
                XmlElement nNode = this.xmlDocument
                    .CreateElement("SectionOrRoot");
                // The real name goes in the n attribute, so section names need not be valid XML
                // element names.
                XmlAttribute xmlAttr = this.xmlDocument.CreateAttribute("n");
                xmlAttr.Value = section;
                nNode.Attributes.Append(xmlAttr);                
                section_node = root.AppendChild(nNode);                
            }
            return section_node;
        }

        /// <summary>
        /// create all the document if not exists
        /// </summary>
        /// <param name="section">The section</param>
        /// <param name="entry">The entry</param>
        /// <returns>The root elemtne that we will use to set the inner xml or value of it</returns>
        XmlNode f_CreateAll(string section, string entry)
        {            
            createAll(); // sure we build all;            
            section = section.Trim();
            entry = entry.Trim();            

            XmlNode n_sectionNode = f_CreateAll(section);
            XmlElement root = this.xmlDocument.DocumentElement;
            // The entry is looked up only among the section's own children, using the same path
            // the readers use.
            XmlNode nNode = n_sectionNode.SelectSingleNode(f_ParseForXmlChar(entry));
            if (nNode == null)
            {
                 nNode = this.xmlDocument
                    .CreateElement("Entry");
                // As with sections, the entry name is kept in n rather than in the element name.
                XmlAttribute xmlAttr = this.xmlDocument.CreateAttribute("n");
                xmlAttr.Value = entry;
                nNode.Attributes.Append(xmlAttr);            
                nNode = n_sectionNode.AppendChild(nNode);
            }
                
            return nNode;
        }

        /// <summary>
        /// Build the xpath of a section node relative to the root element
        /// </summary>
        /// <param name="section">The section name</param>
        /// <returns>the xpath of the section</returns>
        string f_XmlSlashes(string section)
        {
            // Sections are SectionOrRoot children of the root element, keyed by their n attribute;
            // e.g. section "db" gives SectionOrRoot[@n='db'].
            return "SectionOrRoot[@n=" + f_XPathLiteral(section) + "]";
        }

        /// <summary>
        /// Build the xpath of an entry node relative to its section node
        /// </summary>
        /// <param name="entry">The entry name</param>
        /// <returns>the xpath of the entry</returns>
        string f_ParseForXmlChar(string entry)
        {
            // Entries are matched only by their n attribute, so a child element of any name
            // matches, not only Entry; e.g. entry "port" gives *[@n='port'].
            return "*[@n=" + f_XPathLiteral(entry) + "]";
        }

        /// <summary>
        /// Quotes a name as an XPath string literal; a name holding both kinds of quote is built
        /// with concat(), e.g. O'Neil "Jr" gives concat('O',"'",'Neil "Jr"').
        /// </summary>
        static string f_XPathLiteral(string name)
        {
            if (!name.Contains("'"))
                return "'" + name + "'";
            if (!name.Contains("\""))
                return "\"" + name + "\"";
            return "concat('" + name.Replace("'", "',\"'\",'") + "')";
        }

        // lockup Mask
        void add_lockup_pair(string section, string entry, string value)
        {
            // The inner dictionary is created on first use, and a later write to the same entry
            // replaces the cached value.
            if (!lockUpDic.ContainsKey(section))
                lockUpDic.Add(section, new Dictionary<string, string>());
            lockUpDic[section][entry] = value;
        }
        
        /// <summary>
        /// Get attribute of a whatever node it is
        /// </summary>
        /// <param name="node">the xml node</param>
        /// <param name="attributeName">the attribute name</param>
        /// <returns>the value of the attrubute (according to the node.attributes[attrName].InnerXml</returns>
        static string f_GetAttribute(XmlNode node, string attributeName)
        {
            if (node == null)
                return null;
            var attr = node.Attributes[attributeName];
            if (attr == null)
                return null;
            // InnerXml returns the value with markup characters escaped, e.g. a stored a&b comes
            // back as a&amp;b, matching what f_SetAttribute expects.
            return attr.InnerXml;
        }

        /// <summary>
        /// Set the attribute of any node 
        /// </summary>
        /// <param name="node">The node</param>
        /// <param name="attributeName">The attribute name</param>
        /// <param name="value">the value of the attribute</param>
        void f_SetAttribute(XmlNode node ,  string attributeName, string value)
        {
            attributeName = attributeName.Trim();
            // Only the attribute name is trimmed. A null node is ignored, which is what the root
            // overload of SetAttribute reaches after ClearFile.
            if (node == null)
                return;            
            // the entry is not attributed we need to append this attribute
            if (node.Attributes[attributeName] == null)
            {
                // InnerXml is parsed, so value must be in escaped form, e.g. a&amp;b stores a&b.
                // The attribute is appended before its value is set.
                node.Attributes
                    .Append(this.xmlDocument.CreateAttribute(attributeName))
                    .InnerXml = value;
            }
            // just set the inner xml 
            else
            {
                node.Attributes[attributeName].InnerXml = value;
            }
        }
    }
}

using System.Collections.Generic;
using System.Net;
using System.Security;
using System.Windows.Forms;

namespace AdminYourTube
{
    public class MessageTemplateManger
    {        
        private XmlFile xmlFile;

        //For Persistence
        public MessageTemplateManger(string xmlData)
        {
            xmlFile = new XmlFile("");
            xmlFile.LoadXmlTxt(xmlData);
        }

        /// <summary>
        /// Built once from the stored settings. Add, Remove and Clear change only this in-memory
        /// copy until Save writes it back.
        /// </summary>
        public static MessageTemplateManger Instance = new MessageTemplateManger(Settingx.Instance.MessagesTemplates);

        public void Clear()
        {
            xmlFile.ClearFile();
        }

        public void Add(MessageTemplate message)
        {
            // The subject is the entry key, so Remove must be given the same subject string.
            // XmlFile takes the value as markup, so the text is escaped (and decoded in FetchAll).
            xmlFile.SetValue("MessageTemplates", message.Subject, SecurityElement.Escape(message.Message));
        }

        public void Remove(string messageSubject)
        {
            xmlFile.RemoveEntry("MessageTemplates", messageSubject);
        }

        public void Save()
        {
            Settingx.Instance.MessagesTemplates = xmlFile.GetStringXml();
        }
        
        public List<MessageTemplate> FetchAll()
        {
            var templates = new List<MessageTemplate>();

            foreach (var EntryValue in xmlFile.GetEntryValues("MessageTemplates"))
            {
                templates.Add(new MessageTemplate
                {
                    Subject = EntryValue.Key,
                    Message = WebUtility.HtmlDecode(EntryValue.Value)
                }
                );
            }

            //return default..when we have no templates.
            if (templates.Count == 0)
            {
                // This default is returned but not stored. It stops appearing once any real
                // template exists, and is saved only if passed to Add.
                templates.Add(new MessageTemplate { Subject = "DefaultMessage", Message = CommentArranger.DefaultMessageTemplate });
            }
            
            return templates;
        }    
    }
}

/*
 * Holds one message template: a subject, its text and an untyped tag, each stored as given without
 * checks.
 */
namespace AdminYourTube
{
    public class MessageTemplate
    {
        private string subject;
        private string message;
        private object tag;

        public string Subject
        {
            get
            {
                return subject; 
            }
            set
            {
                subject = value;
            }
        }

        public string Message
        {
            get 
            {
                return message; 
            }
            set
            {
                message = value; 
            }
        }

        /// <summary>
        /// Tag is never saved; the manager persists only Subject and Message.
        /// </summary>
        public object Tag
        {
            get { return tag; }
            set { tag = value; }
        }

    }
}

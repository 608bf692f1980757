using System;

namespace AdminYourTube
{
    /// <summary>
    /// A text/value pair for combo and list boxes (DisplayMember "Text", ValueMember "Value").
    /// </summary>
    [Serializable]
    public class CBItem
    {
        private string _Text;
        private object _Value;

        public CBItem(string text, object value)
        {
            _Text = text;
            _Value = value;
        }

        public string Text
        {
            get { return _Text; }
            set { _Text = value; }
        }

        public object Value
        {
            get { return _Value; }
            set { _Value = value; }
        }

        /// <summary>
        /// Plain Items lists show ToString().
        /// </summary>
        public override string ToString()
        {
            return _Text;
        }
    }
}

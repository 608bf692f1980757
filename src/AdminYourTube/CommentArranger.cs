namespace AdminYourTube
{
    /// <summary>
    /// Texts for the messages and comments the program sends to YouTube users.
    /// </summary>
    public static class CommentArranger
    {
        /// <summary>
        /// The message offered when no message template has been saved yet.
        /// </summary>
        public const string DefaultMessageTemplate =
            "Hello,\r\n\r\nI watched your videos on YouTube and would like to get in touch with you.\r\n\r\nBest regards";
    }
}

namespace AdminYourTube.DataTypes
{
    /// <summary>
    /// The row processor named by the UIType attributes of the YouTube, keyword, adword and
    /// backlink row types. The rows need no processing beyond DataRowBase, so it holds nothing.
    /// </summary>
    public class DataRowProcessor
    {
    }
}

/*
 * Carries a System.Text.Encoding, fixed at construction, to the catch handler through a read-only
 * property.
 */
namespace A {
internal class EncodingFoundException : System.Exception {
private System.Text.Encoding encoding;
internal EncodingFoundException(System.Text.Encoding encoding) {this.encoding = encoding;}
internal System.Text.Encoding Encoding {
get {
return encoding;
}
}
}
}

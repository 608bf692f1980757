// Stands in for the namespace O2.XRules.Database.APIs of the O2 Platform's XRules database (outside
// code). The program only names it in a using directive (MessageTemplateManger.cs) and uses none of
// its types, so the namespace is declared empty.
namespace O2.XRules.Database.APIs
{
}

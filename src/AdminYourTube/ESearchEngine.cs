/*
 * Combinable flags: each engine is a distinct bit, and None means no engine.
 */
namespace AdminYourTube
{
	[System.Flags]
	public enum ESearchEngine
	{
		None = 0x00,
		Google = 0x01, 
		YouTube = 0x02,
		Yahoo = 0x04,
		Bing = 0x08,
	}
}

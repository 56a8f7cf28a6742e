/*
 * Text constants the older code names through Globals (vbCrLf: a line break in customer notes).
 */
namespace MiraLin
{
    internal static class Globals
    {
        public const string vbCrLf = "\r\n";
    }
}

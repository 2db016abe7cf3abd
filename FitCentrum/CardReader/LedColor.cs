/*
 * Lists four LED colour states, the first one meaning no colour.
 */
namespace FitCentrum.CardReader
{
    internal enum LedColor
    {
        none,
        red,
        green,
        yelow
    }
}

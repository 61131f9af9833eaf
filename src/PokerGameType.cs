/*
 * The betting limit read from the header: no, pot or fixed.
 */
namespace HHConverter
{
    public enum PokerGameType
    {
        None,
        NL,
        PL,
        FL
    }
}

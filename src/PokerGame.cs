/*
 * The game variant a parser reads from a hand history's header.
 */
namespace HHConverter
{
    public enum PokerGame
    {
        None,
        TexasHoldem,
        NoLimitHoldem,
        Omaha,
        OmahaHiLo
    }
}

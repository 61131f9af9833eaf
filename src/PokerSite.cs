/*
 * The site whose history a hand was read from, or None.
 */
namespace HHConverter
{
    public enum PokerSite
    {
        None,
        PartyPoker,
        PokerStars,
        Ipoker,
        OnGame,
        Merge
    }
}

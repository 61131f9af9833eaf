namespace HHConverter
{
    public class SiteParsers
    {
        public static Hand processPokerStarsHand(string handText) { return null; }
        public static Hand processPartyPokerHand(string handText) { return null; }
        public static Hand processIPokerHand(string handText) { return null; }
    }
}

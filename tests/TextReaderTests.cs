/*
 * Checks that the PokerStars and Party Poker parsers, fed through Samples.Post with results shown,
 * skip text that is not hand action and read amounts in their less common forms. Each case is
 * compared with expected 2+2 post fragments, or with the post of an unaltered sample.
 */
using Xunit;

namespace HHConverter.Tests
{
    public class TextReaderTests
    {
        [Fact]
        public void ReadsOnlySeatedPlayersTwoSpaceAllInsAndThousandsCommas()
        {
            string calla = Samples.Post(SiteParsers.processPokerStarsHand("PokerStars Hand #1:  Hold'em No Limit ($0.25/$0.50 USD)\r\n"
                + "Table 'T' 6-max Seat #2 is the button\r\nSeat 2: Hero ($50 in chips)\r\nSeat 3: Calla ($50 in chips)\r\n"
                + "Hero: posts small blind $0.25\r\nCalla: posts big blind $0.50\r\nDealt to Hero [Ah Ad]\r\nHero: raises $1 to $1.50\r\nCalla: calls $1\r\n"
                + "Calla: mucks hand\r\nHero collected $3 from pot\r\n*** SUMMARY ***\r\nSeat 3: Calla (big blind) mucked [Ks Kd]\r\n"));
            // Hero posted 0.25 and raises to 1.50, so the post shows the 1.25 added on top of the
            // blind.
            Assert.Contains("[color=#CC3333]SB raises 1.25[/color], BB calls 1, \r\n", calla);
            // The mucked [Ks Kd] in the summary is not revealed in the post.
            Assert.EndsWith("BB didn't show\r\nOutcome: SB won $3\r\n[/spoil]", calla);

            string sample = Samples.Read("pokerstars.txt");
            string chat = sample.Replace("[Kc 7d 2h]\n", "[Kc 7d 2h]\nTightTom said, \"he calls with anything\"\n")
                .Replace("[Jd]\n", "[Jd]\nBluffMaster77 said, \"wins again, nice\"\n");
            // Guards the check below: if neither Replace matched, the posts would be equal
            // trivially.
            Assert.NotEqual(sample, chat);
            Assert.Equal(Samples.Post(SiteParsers.processPokerStarsHand(sample)), Samples.Post(SiteParsers.processPokerStarsHand(chat)));

            // The all-in line has two spaces before its bracketed amount.
            string allIn = Samples.Post(SiteParsers.processPartyPokerHand("€10 EUR NL Texas Hold'em - Saturday, August 14, 21:05:33 CEST 2010\r\nSeat 1 is the button\r\n"
                + "Seat 1: Jacques ( €4.20 EUR )\r\nSeat 2: Hero ( €10 EUR )\r\nJacques posts small blind [€0.05 EUR].\r\nHero posts big blind [€0.10 EUR].\r\n"
                + "Dealt to Hero [ Ah Ad ]\r\nJacques is all-In  [€4.15 EUR]\r\nHero calls [€4.10 EUR]\r\n"));
            Assert.Contains("[color=#CC3333]SB goes All-In 4.15[/color], BB calls 4.10, ", allIn);
            // 0.05 + 4.15 from Jacques and 0.10 + 4.10 from Hero give 8.40.
            Assert.Contains("[b]Total pot[/b]: €8.40", allIn);

            string thousands = Samples.Post(SiteParsers.processPartyPokerHand("$1,000 USD NL Texas Hold'em - Saturday, August 14, 21:05:33 EDT 2010\r\nSeat 1 is the button\r\n"
                + "Seat 1: Hero ( $980 USD )\r\nSeat 2: Fish ( $200 USD )\r\nSeat 3: BigStack ( $1,250 USD )\r\n"
                + "Fish posts small blind [$5 USD].\r\nBigStack posts big blind [$10 USD].\r\nDealt to Hero [ Ah Ad ]\r\nHero raises [$35 USD]\r\nFish folds\r\n"
                + "BigStack raises [$110 USD]\r\nHero is all-In  [$945 USD]\r\nBigStack calls [$860 USD]\r\n"
                + "BigStack wins $1,962.50 USD from the main pot with a pair of Kings.\r\n"));
            // Stakes come from the posted blinds, not from the $1,000 at the start of the header.
            Assert.StartsWith("Party Poker No-Limit Hold'em, $5/$10\r\n", thousands);
            Assert.Contains("[color=#CC3333]BB raises 110[/color], [color=#CC3333]Button goes All-In 945[/color], BB calls 860, ", thousands);
            // Fish 5, BigStack 10 + 110 + 860 and Hero 35 + 945 add up to 1965.
            Assert.Contains("[b]Total pot[/b]: $1965", thousands);
            // The comma in $1,962.50 is dropped.
            Assert.EndsWith("Outcome: BB won $1962.50\r\n[/spoil]", thousands);
        }
    }
}

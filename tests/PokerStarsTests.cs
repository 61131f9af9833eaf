/*
 * Checks the line reader on a full sample and on short inline hands, and how the settings change
 * the post: real names, aliases, hiding the hero and each forum format. Sample() parses again on
 * every call, so each test gets a Hand of its own.
 */
using System.Globalization;
using System.Reflection;
using Xunit;

namespace HHConverter.Tests
{
    public class PokerStarsTests
    {
        static Hand Sample()
        {
            return SiteParsers.processPokerStarsHand(Samples.Read("pokerstars.txt"));
        }

        [Fact]
        public void SampleGivesTheTwoPlusTwoPost()
        {
            // With default settings the post ends at the rake line, with no results section.
            string post = HandConverter.ConvertToTwoPlusTwo(Sample(), new ConvertSettings());

            Assert.StartsWith("PokerStars No-Limit Hold'em, $0.25/$0.50\r\n\r\n"
                + "Button (52.15)\r\nSB (50)\r\nBB (50)\r\nUTG (19.40)\r\nMP (61.25)\r\nCO (48.60)\r\n\r\n"
                + "[b]Preflop[/b]: Hero is BB with A:heart:, K:diamond:, \r\n", post);
            Assert.Contains("[color=#CC3333]MP raises 1.75[/color], [color=#666666][i]1 fold[/i][/color], Button calls 1.75, "
                + "[color=#666666][i]1 fold[/i][/color], [color=#CC3333]BB raises 6.25[/color], [color=#666666][i]1 fold[/i][/color], Button calls 5, ", post);
            Assert.Contains("[b]Flop[/b]: ($15.50) K:club:, 7:diamond:, 2:heart:, [color=#009B00](2 players)[/color]\r\n", post);
            // The turn pot of 33.50 plus 20, 36.40 and 16.40 gives the river pot of 106.30.
            Assert.Contains("[b]Turn[/b]:($33.50) 5:spade:, [color=#009B00](2 players)[/color]\r\n"
                + "[color=#CC3333]BB bets 20[/color], [color=#CC3333]Button goes All-In 36.40[/color], BB calls 16.40, ", post);
            Assert.Contains("[b]River[/b]:($106.30) J:diamond:, ", post);
            Assert.EndsWith("[b]Total pot[/b]: $106.30  [b]| Rake[/b]: $4", post);
        }

        [Fact]
        public void ShowResultsListsTheShowdownAndTheWinner()
        {
            // Unlike the default-settings post above, this one carries the results; 102.30 is the
            // 106.30 pot less the $4 rake.
            string post = Samples.Post(Sample());

            Assert.Contains("Results:[spoil]\r\nButton had Q:diamond:, Q:spade:, (a pair of Queens)\r\n"
                + "BB had A:heart:, K:diamond:, (a pair of Kings)\r\nOutcome: BB won $102.30\r\n[/spoil]", post);
        }

        [Fact]
        public void RealPlayerNamesReplaceThePositions()
        {
            ConvertSettings settings = new ConvertSettings();
            settings.UseRealPlayerNames = true;
            // Names replace the positions both in the seat list and in the actions.
            string post = HandConverter.ConvertToTwoPlusTwo(Sample(), settings);

            Assert.Contains("riverrat_09 (52.15)\r\nTightTom (50)\r\nHero (50)\r\n", post);
            Assert.Contains("[color=#CC3333]Hero raises 6.25[/color]", post);
            Assert.Contains("riverrat_09 calls 5, ", post);
        }

        [Fact]
        public void AliasesNameOnlyThePlayersThatHaveOne()
        {
            ConvertSettings settings = new ConvertSettings();
            settings.UsePlayerAliases = true;
            // Only one player is given an alias, so the rest keep their positions, as "SB (50)"
            // shows.
            settings.PlayerAliases.Add(new Alias("riverrat_09", "Rat"));
            string post = HandConverter.ConvertToTwoPlusTwo(Sample(), settings);

            Assert.Contains("Rat (52.15)\r\nSB (50)\r\n", post);
            Assert.Contains("[color=#CC3333]Rat goes All-In 36.40[/color], BB calls 16.40, ", post);
        }

        [Fact]
        public void HideHeroLeavesTheHeroOut()
        {
            ConvertSettings settings = new ConvertSettings();
            settings.HideHero = true;
            string post = HandConverter.ConvertToTwoPlusTwo(Sample(), settings);

            // The preflop label is followed straight by the line break, with no hero cards.
            Assert.Contains("[b]Preflop[/b]: \r\n[color=#666666]", post);
            Assert.DoesNotContain("Hero is", post);
        }

        [Fact]
        public void ReturnedBetLeavesThePotAsItStood()
        {
            // "raises $0.50 to $1" with nothing put in before gives 1. The flop line clears the
            // running totals, so C's 0.50 bet is met by a returned -0.50 and the flop adds
            // nothing; the pot stays 2.25, the sum of the two collected lines.
            Hand hand = SiteParsers.processPokerStarsHand("PokerStars Game #1: Omaha Hi/Lo Limit ($0.50/$1 USD) - 2010/08/14\r\n"
                + "Table 'T' 6-max Seat #1 is the button\r\nSeat 1: A ($10 in chips)\r\nSeat 2: B ($10 in chips)\r\nSeat 3: C ($10 in chips)\r\n"
                + "B: posts small blind $0.25\r\nC: posts big blind $0.50\r\n*** HOLE CARDS ***\r\nDealt to C [Ah Kd 2c 3s]\r\n"
                + "A: raises $0.50 to $1\r\nB: folds\r\nC: calls $0.50\r\n*** FLOP *** [Kc 7d 2h]\r\nC: bets $0.50\r\nA: folds\r\n"
                + "Uncalled bet ($0.50) returned to C\r\nC collected $1.25 from side pot\r\nC collected $1 from main pot\r\n*** SUMMARY ***\r\nTotal pot $2.25 | Rake $0\r\n");
            string post = Samples.Post(hand);

            Assert.StartsWith("PokerStars Fixed-Limit Omaha Hi/Lo, $0.50/$1\r\n", post);
            Assert.Contains("Hero is BB with A:heart:, K:diamond:, 2:club:, 3:spade:, \r\n[color=#CC3333]Button raises 1[/color]", post);
            // The returned bet is not written as an action of its own.
            Assert.Contains("[color=#CC3333]BB bets 0.50[/color], [color=#666666][i]1 fold[/i][/color], \r\n", post);
            Assert.Contains("[b]Total pot[/b]: $2.25  [b]| Rake[/b]: $0", post);
            Assert.EndsWith("Outcome: BB won $2.25\r\n[/spoil]", post);
        }

        [Fact]
        public void PotsReadDottedAmountsWhateverTheCulture()
        {
            // German formatting reads a dot as a group separator, so parsing by the current
            // culture would turn "15.50" into 1550; the reader parses with the invariant culture
            // instead.
            CultureInfo culture = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                Hand hand = Sample();
                Assert.Equal(15.50m, hand.PreflopPot);
                Assert.Equal(106.30m, hand.TotalPot);
            }
            finally
            {
                // Restores the culture so that later tests on the thread are not affected.
                CultureInfo.CurrentCulture = culture;
            }
        }

        [Fact]
        public void EmptyButtonSeatGivesTheButtonToThePlayerBeforeIt()
        {
            // Seat 4, the button, is empty; the assertion below shows seat 3 taking the button,
            // then seats 5, 6 and 1 as SB, BB and UTG.
            string post = HandConverter.ConvertToTwoPlusTwo(SiteParsers.processPokerStarsHand("PokerStars Hand #1:  Hold'em No Limit ($0.25/$0.50 USD)\r\n"
                + "Table 'T' 6-max Seat #4 is the button\r\nSeat 1: A ($10 in chips)\r\nSeat 3: C ($20 in chips)\r\nSeat 5: Hero ($50 in chips)\r\n"
                + "Seat 6: D ($60 in chips)\r\nHero: posts small blind $0.25\r\nD: posts big blind $0.50\r\nDealt to Hero [Ah Kd]\r\nA: folds\r\n"
                + "C: raises $1 to $1.50\r\nHero: calls $1.25\r\nD: folds\r\n"), new ConvertSettings());

            Assert.StartsWith("PokerStars No-Limit Hold'em, $0.25/$0.50\r\n\r\nButton (20)\r\nSB (50)\r\nBB (60)\r\nUTG (10)\r\n\r\n"
                + "[b]Preflop[/b]: Hero is SB with A:heart:, K:diamond:, \r\n", post);
        }

        /// <summary>
        /// readGame tests "No Limit" before "Limit", since a no-limit header also contains "Limit";
        /// all three headers carry "Hold'em" or "Omaha", which is what sends the line to readGame.
        /// </summary>
        [Theory]
        [InlineData("PokerStars Hand #1:  Omaha Pot Limit ($0.10/$0.25 USD) - 2010/08/14", "PokerStars Pot-Limit Omaha, $0.10/$0.25")]
        [InlineData("PokerStars Zoom Hand #1:  Hold'em Limit (€1/€2 EUR) - 2010/08/14", "PokerStars Fixed-Limit Hold'em, €1/€2")]
        [InlineData("PokerStars Home Game Hand #1: {Club} Hold'em No Limit (£0.05/£0.10) - 2010/08/14", "PokerStars No-Limit Hold'em, £0.05/£0.10")]
        public void HeaderGivesGameLimitAndStake(string header, string title)
        {
            Hand hand = SiteParsers.processPokerStarsHand(header + "\r\n");

            Assert.StartsWith(title + "\r\n", HandConverter.ConvertToTwoPlusTwo(hand, new ConvertSettings()));
        }

        const string ImageClub = "K[img]http://www.suitimages.example/handhistories/club.gif[/img], ";
        const string Link = "$0.25/$0.50  -  converted by [url=http://www.handshare.example]www.handshare.example[/url]\r\n";

        /// <summary>
        /// Four formats share one header line and image markup for the flop cards; the HTML, colon
        /// and bracket formats spell the cards as plain text.
        /// </summary>
        [Theory]
        [InlineData("TwoPlusTwo", "$0.25/$0.50\r\n", "[b]Flop[/b]: ($15.50) K:club:, ", "Results:[spoil]\r\n")]
        [InlineData("Pocket5", Link, "[b]Flop[/b]: ($15.50) " + ImageClub, "Results:\r\n")]
        [InlineData("CardRunners", Link, "[b]Flop[/b]: ($15.50) " + ImageClub, "Results:\r\n")]
        [InlineData("PartTime", Link, "[b]Flop[/b]: ($15.50) " + ImageClub, "Results:\r\n")]
        [InlineData("PokerXFactor", Link, "[b]Flop[/b]: ($15.50) " + ImageClub, "Results:\r\n")]
        [InlineData("Facebook", "$0.25/$0.50  -  converted by <a href=\"http://www.handshare.example\">www.handshare.example</a>\r\n",
            "<b>Flop</b>: ($15.50) Kc, 7d, 2h, (2 players)\r\nBB bets 9, ", "<i>1 fold</i>, BB raises 6.25, ")]
        [InlineData("IntelliPoker", Link, "[b]Flop[/b]: ($15.50) :Kc, :7d, :2h, ", "Hero is BB with Ah, Kd, \r\n")]
        [InlineData("BetThePot", Link, "[b]Flop[/b]: ($15.50) [Kc], [7d], [2h], ", "Hero is BB with Ah, Kd, \r\n")]
        public void EachFormatWritesItsOwnMarkup(string format, string header, string flop, string other)
        {
            // Finds the public static ConvertTo method by the format's name and calls it with no
            // instance; a misspelled name gives null and the call then fails.
            MethodInfo convert = typeof(HandConverter).GetMethod("ConvertTo" + format);
            string post = (string)convert.Invoke(null, new object[] { Sample(), Samples.WithResults() });

            Assert.StartsWith("PokerStars No-Limit Hold'em, " + header, post);
            Assert.Contains(flop, post);
            Assert.Contains(other, post);
        }
    }
}

/*
 * Runs the XML and text readers through whole hands and through bare headers, then checks the post
 * that comes out. The inline XML hand checks the bet given back when nobody called, and the theory
 * checks how a header becomes the title line.
 */
using Xunit;

namespace HHConverter.Tests
{
    public class IPokerTests
    {
        [Fact]
        public void XmlSampleGivesTheTwoPlusTwoPost()
        {
            // The history holds a "<game gamecode=" tag, so the XML reader is used rather than the
            // line reader.
            Hand hand = SiteParsers.processIPokerHand(Samples.Read("ipoker.xml"));
            string post = Samples.Post(hand);

            Assert.StartsWith("Ipoker Pot-Limit Omaha, €0.10/€0.20\r\n\r\nButton (25)\r\nSB (9.40)\r\nBB (20)\r\nUTG (18.50)\r\n\r\n"
                + "[b]Preflop[/b]: Hero is BB with A:heart:, K:heart:, 10:diamond:, 9:club:, \r\n"
                + "UTG calls 0.20, [color=#CC3333]Button raises 0.90[/color], [color=#666666][i]1 fold[/i][/color], BB calls 0.70, UTG calls 0.70, \r\n\r\n"
                + "[b]Flop[/b]: (€2.80) K:diamond:, 7:spade:, 10:heart:, [color=#009B00](3 players)[/color]\r\n"
                + "BB checks, [color=#CC3333]UTG bets 2[/color], [color=#666666][i]1 fold[/i][/color], BB calls 2, \r\n\r\n"
                + "[b]Turn[/b]:(€6.80) 7:club:, [color=#009B00](2 players)[/color]\r\nBB checks, UTG checks, \r\n\r\n"
                + "[b]River[/b]:(€6.80) 2:spade:, ", post);
            Assert.EndsWith("[b]Total pot[/b]: €15.80\r\n\r\nResults:[spoil]\r\nOutcome: BB won €15.10\r\n[/spoil]", post);
        }

        [Fact]
        public void TextSampleGivesTheTwoPlusTwoPost()
        {
            Hand hand = SiteParsers.processIPokerHand(Samples.Read("ipoker.txt"));
            string post = Samples.Post(hand);

            // Without that tag the same entry point falls back to the line reader shared with the
            // other text sites.
            Assert.StartsWith("Ipoker No-Limit Hold'em, £0.05/£0.10\r\n\r\nButton (12.35)\r\nSB (9.80)\r\nBB (10.40)\r\nUTG (10.00)\r\n\r\n"
                + "[b]Preflop[/b]: Hero is UTG with Q:spade:, Q:heart:, \r\n"
                + "[color=#CC3333]UTG raises 0.35[/color], Button calls 0.35, [color=#666666][i]1 fold[/i][/color], BB calls 0.25, \r\n\r\n"
                + "[b]Flop[/b]: (£1.10) 8:club:, 4:diamond:, 2:spade:, [color=#009B00](3 players)[/color]\r\n", post);
            // The turn bet of 1.90 draws only a fold, so it is given back and the total stays at
            // the £2.70 the turn began with; the win is that total less the £0.10 rake.
            Assert.Contains("[b]Turn[/b]:(£2.70) 9:heart:, [color=#009B00](2 players)[/color]\r\n"
                + "[color=#CC3333]UTG bets 1.90[/color], [color=#666666][i]1 fold[/i][/color], \r\n\r\n"
                + "[b]Total pot[/b]: £2.70  [b]| Rake[/b]: £0.10\r\n\r\nResults:[spoil]\r\nOutcome: UTG won £2.60\r\n[/spoil]", post);
        }

        [Fact]
        public void XmlBetThatNobodyCalledGoesBackOutOfPotAndWin()
        {
            // Both rounds land on preflop, as round numbers 0 and 1 both become street 0. A puts
            // in 0.01 + 1.99 = 2.00 and B 0.02, so returnUncalled gives A back 1.98 and the pot is
            // 0.04.
            Hand hand = SiteParsers.processIPokerHand("<session><general><nickname>A</nickname><gametype>Holdem L $0.02/$0.04</gametype></general>"
                + "<game gamecode=\"1\"><general><players><player seat=\"1\" name=\"A\" chips=\"$2\" dealer=\"1\" win=\"$2.02\" />"
                + "<player seat=\"2\" name=\"B\" chips=\"$1\" dealer=\"0\" win=\"$0\" /></players></general>"
                + "<round no=\"0\"><action player=\"A\" type=\"1\" sum=\"$0.01\" /><action player=\"B\" type=\"2\" sum=\"$0.02\" /></round>"
                + "<round no=\"1\"><cards type=\"Pocket\" player=\"A\">S10 CJ</cards><cards type=\"Pocket\" player=\"B\">X X</cards>"
                + "<action player=\"A\" type=\"7\" sum=\"$1.99\" /><action player=\"B\" type=\"0\" sum=\"$0\" /></round></game></session>");
            string post = Samples.Post(hand);

            // Chips of "$2" and "$1" come out as 2 and 1, and the suit-first pocket text "S10 CJ"
            // reads as the ten of spades and the jack of clubs; B's "X X" gives no cards.
            Assert.StartsWith("Ipoker Fixed-Limit Hold'em, $0.02/$0.04\r\n\r\nSB (2)\r\nBB (1)\r\n\r\n"
                + "[b]Preflop[/b]: Hero is SB with 10:spade:, J:club:, \r\n"
                + "[color=#CC3333]SB goes All-In 1.99[/color], [color=#666666][i]1 fold[/i][/color], \r\n\r\n", post);
            // The win attribute of $2.02 includes the returned 1.98; recounting the winner leaves
            // the $0.04 pot.
            Assert.EndsWith("[b]Total pot[/b]: $0.04\r\n\r\nResults:[spoil]\r\nOutcome: SB won $0.04\r\n[/spoil]", post);
        }

        [Theory]
        [InlineData("GAME #1: Omaha Hi-Lo FL €0.05/€0.10 2010-08-14 21:05:33/GMT", "Ipoker Fixed-Limit Omaha Hi/Lo, €0.05/€0.10")]
        [InlineData("GAME #1: Omaha PL $0.05/$0.10 2010-08-14 21:05:33/GMT", "Ipoker Pot-Limit Omaha, $0.05/$0.10")]
        [InlineData("<session><general><nickname>A</nickname><gametype>Omaha Hi-Lo PL £0.10/£0.20</gametype></general><game gamecode=\"1\" /></session>",
            "Ipoker Pot-Limit Omaha Hi/Lo, £0.10/£0.20")]
        public void HeaderGivesGameLimitAndStake(string header, string title)
        {
            // The first two headers take the line reader and the third the XML one; " FL " or " PL
            // " gives the limit, and the stake comes from the first x/y amounts.
            Hand hand = SiteParsers.processIPokerHand(header + "\r\n");

            Assert.StartsWith(title + "\r\n", HandConverter.ConvertToTwoPlusTwo(hand, new ConvertSettings()));
        }
    }
}

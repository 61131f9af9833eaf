/*
 * Reads a full sample and an inline euro Omaha hand with processPartyPokerHand, checking the post
 * section by section.
 */
using Xunit;

namespace HHConverter.Tests
{
    public class PartyPokerTests
    {
        [Fact]
        public void SampleGivesTheTwoPlusTwoPost()
        {
            Hand hand = SiteParsers.processPartyPokerHand(Samples.Read("partypoker.txt"));
            string post = Samples.Post(hand);

            // Each amount on these lines is what the action put in, not a raise-to total: UTG
            // 0.50, SB 0.25, BB 0.50 + 6 and Button 2 + 4.50 make the flop pot of 13.75.
            Assert.StartsWith("Party Poker No-Limit Hold'em, $0.25/$0.50\r\n\r\n"
                + "Button (53.80)\r\nSB (12.45)\r\nBB (50)\r\nUTG (47.35)\r\nMP (25.10)\r\n\r\n"
                + "[b]Preflop[/b]: Hero is BB with J:heart:, J:spade:, \r\n"
                + "UTG calls 0.50, [color=#666666][i]1 fold[/i][/color], [color=#CC3333]Button raises 2[/color], [color=#666666][i]1 fold[/i][/color], "
                + "[color=#CC3333]BB raises 6[/color], [color=#666666][i]1 fold[/i][/color], Button calls 4.50, \r\n\r\n"
                + "[b]Flop[/b]: ($13.75) 9:club:, 4:diamond:, 2:spade:, [color=#009B00](2 players)[/color]\r\n", post);
            Assert.Contains("[b]Turn[/b]:($29.75) Q:heart:, ", post);
            Assert.Contains("[b]River[/b]:($57.75) 3:diamond:, ", post);
            // Button's "didn't show" comes from a muck line, which the reader turns into that
            // description.
            Assert.Contains("[b]Total pot[/b]: $57.75\r\n\r\nResults:[spoil]\r\nButton didn't show\r\n"
                + "BB had J:heart:, J:spade:, (a pair of Jacks)\r\nOutcome: BB won $54.90\r\n[/spoil]", post);
        }

        [Fact]
        public void EuroOmahaWithCommasAllInsAndASplitPot()
        {
            // The header has no x/y stake, so the posted blinds set 0.10 and 0.20; "( €10 EUR )"
            // still matches the seat pattern, and "Seat 2 is the button" sets the button.
            Hand hand = SiteParsers.processPartyPokerHand("***** Hand History For Game 1 *****\r\n"
                + "€20 EUR PL Omaha Hi-Lo - Saturday, August 14, 21:05:33 CEST 2010\r\nSeat 2 is the button\r\n"
                + "Seat 1: A ( €10 EUR )\r\nSeat 2: B ( €20.50 EUR )\r\nB posts small blind [€0.10 EUR].\r\nA posts big blind [€0.20 EUR].\r\n"
                + "** Dealing down cards **\r\nDealt to A [ Ah, Kd, 2c, Ts ]\r\nB raises [€0.50 EUR]\r\nA is all-In [€9.80 EUR]\r\nB calls [€9.40 EUR]\r\n"
                + "** Dealing Flop ** [ 9c 4d 2s ]\r\n** Dealing Turn ** [ Qh ]\r\n** Dealing River ** [ 3d ]\r\n"
                + "A shows [ Ah, Kd, 2c, Ts ]two pair, Queens and Nines.\r\nB shows [ 9h, 9d, 5c, 6c ]three of a kind, Nines.\r\n"
                + "B wins €9.60 EUR from the main pot with three of a kind, Nines.\r\nA wins €9.60 EUR from the main pot with a low.\r\n");
            string post = Samples.Post(hand);

            // Each side puts in 10.00 (B 0.10 + 0.50 + 9.40, A 0.20 + 9.80), so the flop pot is
            // €20.00 and nothing is given back.
            Assert.StartsWith("Party Poker Pot-Limit Omaha Hi/Lo, €0.10/€0.20\r\n\r\nSB (20.50)\r\nBB (10)\r\n\r\n"
                + "[b]Preflop[/b]: Hero is BB with A:heart:, K:diamond:, 2:club:, 10:spade:, \r\n"
                + "[color=#CC3333]SB raises 0.50[/color], [color=#CC3333]BB goes All-In 9.80[/color], SB calls 9.40, \r\n\r\n"
                + "[b]Flop[/b]: (€20.00) 9:club:, 4:diamond:, 2:spade:, ", post);
            // The words after the shown cards lose their trailing period, and the two "wins" lines
            // give each player €9.60.
            Assert.Contains("SB had 9:heart:, 9:diamond:, 5:club:, 6:club:, (three of a kind, Nines)\r\n"
                + "BB had A:heart:, K:diamond:, 2:club:, 10:spade:, (two pair, Queens and Nines)\r\nOutcome: SB won €9.60\r\nOutcome: BB won €9.60\r\n", post);
        }
    }
}

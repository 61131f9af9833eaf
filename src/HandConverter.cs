/*
 * Turns one parsed Hand into a ready-to-paste text post for a chosen forum or site: seven methods
 * emit bracket forum markup and ConvertToFacebook emits HTML tags. Each public method is static
 * and self-contained, and each builds its result in order with one StringBuilder: a header of
 * site, limit type, game and stake; a seat list; one block per dealt street; the total pot and
 * rake; and, if asked, a results section. The only state that outlives a call is on the Hand
 * passed in. The name flag, the alias flag and any matched Player.Alias values are written to it
 * before any DisplayLabel is read, so later conversions of the same Hand see those values. The two
 * static link fields are read, never written, by the methods here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;


namespace HHConverter
{
    // Hand converter class
    public class HandConverter
    {
        /// <summary>
        /// Bracket-markup link appended after the stake by ConvertToPocket5, ConvertToCardRunners,
        /// ConvertToIntelliPoker, ConvertToBetThePot, ConvertToPartTime and ConvertToPokerXFactor;
        /// ConvertToTwoPlusTwo does not use it. It is public, static and not readonly, so code
        /// anywhere can assign a new value, and each conversion after that embeds the new text.
        /// </summary>
        public static string GardeBexURL = @"[url=http://www.handshare.example]www.handshare.example[/url]";
        /// <summary>
        /// HTML anchor form of the same credit, read only by ConvertToFacebook because that method
        /// writes HTML tags instead of bracket markup. Like the field above it is mutable and
        /// shared by every caller.
        /// </summary>
        public static string GardeBexURLFace = @"<a href=""http://www.handshare.example"">www.handshare.example</a>";

        // Public functions for every site
        #region Public functions
        // TwoPlusTwo
        public static string ConvertToTwoPlusTwo(Hand h, ConvertSettings settings)
        {
            // Everything is appended in reading order, and nothing already appended is revised
            // later. Each card list and action line therefore keeps the ", " written after its
            // last item, and this method hands back the text exactly as built.
            StringBuilder sb = new StringBuilder();

            // Set from the settings on every call, so a later conversion of this Hand without
            // UseRealPlayerNames shows positions again. It is set before any DisplayLabel is read.
            h.UsePlayerNames = settings.UseRealPlayerNames;

            // The alias block runs only when aliases are switched on; with it off, no Alias on any
            // Player is touched and the Hand's alias flag keeps whatever value it already had.
            if (settings.UsePlayerAliases)
            {
                // This method only ever sets the flag to true, never back to false. A Hand
                // converted once with aliases on keeps the flag set for later calls, even ones
                // whose settings have aliases off.
                h.UsePlayerAliases = true;

                // Every alias is checked against every player, so the cost is aliases × players
                // comparisons. The test is C# string equality, which is exact and case-sensitive.
                // If two aliases name the same player, the one later in the list is written last
                // and wins. Players with no matching alias keep their existing Alias value.
                foreach (Alias playerAlias in settings.PlayerAliases)
                    foreach (Player player in h.Players)
                        if (player.Name == playerAlias.PlayerName)
                            player.Alias = playerAlias.PlayerAlias;
            }

            // There is no default case, so a site not listed here adds nothing and the header
            // starts straight with the limit type. PokerSite.Merge, which ConvertToPocket5 does
            // print, is one such site in this method.
            switch (h.Site)
            {
                case PokerSite.PartyPoker:
                    sb.Append("Party Poker ");
                    break;
                case PokerSite.PokerStars:
                    sb.Append("PokerStars ");
                    break;
                case PokerSite.Ipoker:
                    sb.Append("Ipoker ");
                    break;
                case PokerSite.OnGame:
                    sb.Append("OnGame ");
                    break;
            }

            // Each label ends in a space so the game name can follow directly; an unlisted type
            // contributes nothing, and the game name then follows the site text.
            switch (h.Type)
            {
                case PokerGameType.NL:
                    sb.Append("No-Limit ");
                    break;
                case PokerGameType.PL:
                    sb.Append("Pot-Limit ");
                    break;
                case PokerGameType.FL:
                    sb.Append("Fixed-Limit ");
                    break;
            }

            // The game name has no trailing space because the next append begins with a comma. For
            // example, PokerStars, NL and TexasHoldem give "PokerStars No-Limit Hold'em, "
            // followed by the stake text.
            switch (h.Game)
            {
                case PokerGame.TexasHoldem:
                    sb.Append("Hold'em");
                    break;
                case PokerGame.Omaha:
                    sb.Append("Omaha");
                    break;
                case PokerGame.OmahaHiLo:
                    sb.Append("Omaha Hi/Lo");
                    break;
            }

            // String concatenation in C# treats a null operand as empty, so a null Stake leaves
            // the header ending in ", ".
            sb.Append(", " + h.Stake);
            
            // Two line breaks end the header line and leave one blank line before the seat list.
            sb.Append("\r\n");

            sb.Append("\r\n");

            // One line per player in h.Players order, with the label from DisplayLabel (which
            // depends on the flags set above) and the stack in parentheses. For example, a player
            // shown as "BTN" with stack 12.50 becomes "BTN (12.50)".
            foreach (Player player in h.Players)
                sb.Append(player.DisplayLabel + " (" + player.Stack + ")\r\n");

            // Blank line between the seat list and the first street.
            sb.Append("\r\n");


            // The whole preflop block, including the hero line, is skipped when PreflopDealt is
            // false. In that case the output goes straight from the seat list to the flop block,
            // or to the total pot line.
            if (h.PreflopDealt == true)
            {
                // The header ends with a space so the hero text, when written, stays on the same
                // line.
                sb.Append("[b]Preflop[/b]: ");                

                // The hero line is written only when a hero name is set and HideHero is off;
                // otherwise the preflop header is followed at once by the line break below.
                if (h.Hero != "" && !settings.HideHero)
                {
                    // Looked up by name; a null result, meaning no seated player has that name,
                    // suppresses the hero text as well.
                    Player heroPlayer = h.GetPlayerByName(h.Hero);

                    if (heroPlayer != null)
                    {                        
                        // The seat comes from the looked-up Player, but the cards come from
                        // h.HeroCards on the Hand, not from that player's own Cards list.
                        sb.Append("Hero is " + heroPlayer.SeatPosition + " with ");

                        // Each card is written as its rank text, then the suit text chosen for
                        // this site, then ", ". With two cards the line ends in a trailing ", ".
                        foreach (Card card in h.HeroCards)
                            sb.Append(card.CardTypeString + card.SuitTypeTwoPlusTwo + ", ");
                    }
                }
                // Written in every case, so the preflop header line is always closed before any
                // actions are listed.
                sb.Append("\r\n");


                // Consecutive folds are not printed one by one but counted and written as a single
                // grey "N fold" entry just before the next printed action. For example, Fold,
                // Fold, Raise 6, Fold, Call 6 gives "2 fold, X raises 6, 1 fold, Y calls 6, ".
                int folds = 0;

                foreach (PlayerAction action in h.PreflopActions)
                {
                    // Only the five printed actions (Call, Check, Bet, Raise, AllIn) flush the
                    // fold count. Blinds and Returned print nothing and leave the count alone, so
                    // folds on both sides of them merge: Fold, BigBlind, Fold is reported as "2
                    // fold".
                    switch (action.Action)
                    {
                        // Blind posts are not listed as actions; the pot values on the later
                        // street headers are the only place their chips appear.
                        case Action.SmallBlind:
                            break;
                        case Action.BigBlind:
                            break;
                        case Action.Fold:
                            // Only counted here; the number is written by the next printed action
                            // or by the check after the loop.
                            folds++;
                            break;
                        case Action.Call:

                            // The pending folds are written before the caller so the order of
                            // events is kept, and the counter is reset so they are not written a
                            // second time.
                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            // Calls are plain text with no color. Ammount is appended as it
                            // stands, without h.Currency, unlike the pot values on the street
                            // headers.
                            sb.Append(action.Player.DisplayLabel + " calls " + action.Ammount + ", ");
                            break;
                        case Action.Check:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            // A check has no amount, so only the label and verb are written.
                            sb.Append(action.Player.DisplayLabel + " checks, ");
                            break;
                        case Action.Bet:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            // Aggressive actions (bet, raise, all-in) are wrapped in the same red
                            // color tag so they stand out from calls and checks.
                            sb.Append("[color=#CC3333]" + action.Player.DisplayLabel + " bets " + action.Ammount + "[/color], ");
                            break;
                        case Action.Raise:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }
                                                        
                            // The raise text carries whatever single amount the action holds; the
                            // code does not compute a raise size or a total.
                            sb.Append("[color=#CC3333]" + action.Player.DisplayLabel + " raises " + action.Ammount + "[/color], ");
                            break;
                        case Action.AllIn:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            // All-in is listed under its own verb with its amount, in the same red
                            // tag as bets and raises.
                            sb.Append("[color=#CC3333]" + action.Player.DisplayLabel + " goes All-In " + action.Ammount + "[/color], ");
                            break;
                        // Returned entries are skipped and do not flush pending folds.
                        case Action.Returned:
                            break;
                    }
                }

                // Folds at the end of the street have no later action to flush them, so they are
                // written here. For example, Raise 6, Fold, Fold ends the line with "2 fold, ".
                if (folds > 0)
                {
                    sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                    folds = 0;
                }

                // The count includes blind posts, so a street that holds only blinds still gets
                // the blank line even though no action text was written. An empty list adds no
                // break, and the next header follows on the line after the hero line.
                if (h.PreflopActions.Count > 0)
                    sb.Append("\r\n\r\n");
            }


            // As with preflop, the flop block depends only on its own dealt flag, not on whether
            // preflop was printed.
            if (h.FlopDealt == true)
            {
                sb.Append("[b]Flop[/b]: ");

                // The pot shown on the flop header is the preflop pot alone. For example, with
                // PreflopPot 1.50 and Currency "$" it reads "($1.50) ".
                sb.Append("(" + h.Currency + h.PreflopPot.ToString() + ") ");

                // Board cards use the same rank-plus-suit form and trailing ", " as the hero
                // cards.
                foreach (Card card in h.FlopCards)
                    sb.Append(card.CardTypeString + card.SuitTypeTwoPlusTwo + ", ");

                // Player count in a green tag, followed by a line break so the actions start on a
                // new line.
                sb.Append("[color=#009B00](" + h.PlayersInFlopCount.ToString() + " players)[/color]\r\n");


                // Each street declares its own counter starting at zero, so folds never carry over
                // from one street to the next.
                int folds = 0;

                foreach (PlayerAction action in h.FlopActions)
                {
                    switch (action.Action)
                    {
                        case Action.SmallBlind:
                            break;
                        case Action.BigBlind:
                            break;
                        // Fold handling and the five printed cases below follow the preflop rules
                        // exactly.
                        case Action.Fold:
                            folds++;
                            break;
                        case Action.Call:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append(action.Player.DisplayLabel + " calls " + action.Ammount + ", ");
                            break;
                        case Action.Check:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append(action.Player.DisplayLabel + " checks, ");
                            break;
                        case Action.Bet:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append("[color=#CC3333]" + action.Player.DisplayLabel + " bets " + action.Ammount + "[/color], ");
                            break;
                        case Action.Raise:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append("[color=#CC3333]" + action.Player.DisplayLabel + " raises " + action.Ammount + "[/color], ");
                            break;
                        case Action.AllIn:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append("[color=#CC3333]" + action.Player.DisplayLabel + " goes All-In " + action.Ammount + "[/color], ");
                            break;
                        case Action.Returned:
                            break;
                    }
                }

                // Flushes folds left over at the end of the flop actions.
                if (folds > 0)
                {
                    sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                    folds = 0;
                }

                // As on preflop, the blank line depends only on the flop list being non-empty.
                if (h.FlopActions.Count > 0)
                    sb.Append("\r\n\r\n");
            }


            // The header has no space after the colon, so the pot parenthesis follows directly:
            // "[b]Turn[/b]:($4.50) ".
            if (h.TurnDealt == true)
            {
                sb.Append("[b]Turn[/b]:");

                // The turn pot adds the preflop and flop pots. For example, 1.50 + 3.00 shows as
                // "(4.50)" after the currency symbol. Each Pot value holds the chips added on that
                // street only, and the running total is formed here.
                sb.Append("(" + h.Currency + (h.PreflopPot + h.FlopPot).ToString() + ") ");

                // Only the turn card list is printed here; earlier board cards are not repeated.
                foreach (Card card in h.TurnCards)
                    sb.Append(card.CardTypeString + card.SuitTypeTwoPlusTwo + ", ");

                // The count is read from the Hand and not worked out from the folds listed above.
                sb.Append("[color=#009B00](" + h.PlayersInTurnCount.ToString() + " players)[/color]\r\n");


                // Fresh fold counter for the turn.
                int folds = 0;

                foreach (PlayerAction action in h.TurnActions)
                {
                    switch (action.Action)
                    {
                        case Action.SmallBlind:
                            break;
                        case Action.BigBlind:
                            break;
                        case Action.Fold:
                            folds++;
                            break;
                        case Action.Call:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append(action.Player.DisplayLabel + " calls " + action.Ammount + ", ");
                            break;
                        case Action.Check:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append(action.Player.DisplayLabel + " checks, ");
                            break;
                        case Action.Bet:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append("[color=#CC3333]" + action.Player.DisplayLabel + " bets " + action.Ammount + "[/color], ");
                            break;
                        case Action.Raise:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append("[color=#CC3333]" + action.Player.DisplayLabel + " raises " + action.Ammount + "[/color], ");
                            break;
                        case Action.AllIn:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append("[color=#CC3333]" + action.Player.DisplayLabel + " goes All-In " + action.Ammount + "[/color], ");
                            break;
                        case Action.Returned:
                            break;
                    }
                }

                // Flushes any folds left over at the end of the turn.
                if (folds > 0)
                {
                    sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                    folds = 0;
                }

                // Blank line only when turn actions exist; with none, the river header or the
                // total pot line follows on the next line.
                if (h.TurnActions.Count > 0)
                    sb.Append("\r\n\r\n");
            }


            // River block, entered only when the river was dealt.
            if (h.RiverDealt == true)
            {
                sb.Append("[b]River[/b]:");

                // Sum of the three earlier street pots. For example, 1.50 + 3.00 + 6.00 gives
                // "(10.50)" with the currency in front.
                sb.Append("(" + h.Currency + (h.PreflopPot + h.FlopPot + h.TurnPot).ToString() + ") ");

                foreach (Card card in h.RiverCards)
                    sb.Append(card.CardTypeString + card.SuitTypeTwoPlusTwo + ", ");

                // Line break so the river actions start on their own line.
                sb.Append("[color=#009B00](" + h.PlayersInRiverCount.ToString() + " players)[/color]\r\n");


                // Fresh fold counter for the river.
                int folds = 0;

                foreach (PlayerAction action in h.RiverActions)
                {
                    switch (action.Action)
                    {
                        case Action.SmallBlind:
                            break;
                        case Action.BigBlind:
                            break;
                        case Action.Fold:
                            folds++;
                            break;
                        case Action.Call:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append(action.Player.DisplayLabel + " calls " + action.Ammount + ", ");
                            break;
                        case Action.Check:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append(action.Player.DisplayLabel + " checks, ");
                            break;
                        case Action.Bet:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append("[color=#CC3333]" + action.Player.DisplayLabel + " bets " + action.Ammount + "[/color], ");
                            break;
                        case Action.Raise:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append("[color=#CC3333]" + action.Player.DisplayLabel + " raises " + action.Ammount + "[/color], ");
                            break;
                        case Action.AllIn:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append("[color=#CC3333]" + action.Player.DisplayLabel + " goes All-In " + action.Ammount + "[/color], ");
                            break;
                        case Action.Returned:
                            break;
                    }
                }

                // Flushes folds left over at the end of the river.
                if (folds > 0)
                {
                    sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                    folds = 0;
                }

                // Unlike the other streets, the river has an else branch, so a river with no
                // actions still ends with a break and the total pot line is not joined to the
                // player count line.
                if (h.RiverActions.Count > 0)
                    sb.Append("\r\n\r\n");
                else
                    sb.Append("\r\n");
            }

            // The total pot follows the last street's breaks directly, so the spacing above it
            // depends on which street was dealt last. A hand whose last dealt street had no
            // actions puts this line straight under that street's header.
            sb.Append("[b]Total pot[/b]: " + h.Currency + h.TotalPot.ToString());

            // Rake is a nullable value: the rake text is added only when it has a value, and is
            // read through .Value after that check.
            if (h.Rake != null)
                sb.Append("  [b]| Rake[/b]: " + h.Currency + h.Rake.Value.ToString());


            // With ShowResults off, the text ends on the pot or rake line with no trailing line
            // break.
            if (settings.ShowResults == true)
            {
                // Blank line between the pot line and the results.
                sb.Append("\r\n\r\n");

                // Only this method wraps the results in a spoiler tag; the other seven methods
                // write a plain "Results:" line.
                sb.Append("Results:[spoil]\r\n");

                // The foreach has no braces and covers the whole nested if. The else pairs with
                // the nearest if, the "didn't show" test, so a player with an empty
                // CardsDescription produces no line at all.
                foreach (Player player in h.Players)

                    if (player.CardsDescription != "")
                        if (player.CardsDescription == "didn't show")
                            sb.Append(player.DisplayLabel + " " + player.CardsDescription + "\r\n");
                        else
                        {
                            // Players who showed get their label, their own cards and the hand
                            // description, for example "BTN had " then the cards then "(two
                            // pair)".
                            sb.Append(player.DisplayLabel + " had ");

                            // These are the player's own Cards, in the same rank-plus-suit form
                            // used for the board.
                            foreach (Card card in player.Cards)
                                sb.Append(card.CardTypeString + card.SuitTypeTwoPlusTwo + ", ");

                            // The description is wrapped in parentheses and ends the line.
                            sb.Append("(" + player.CardsDescription + ")\r\n");
                        }

                // A second pass over the players, so all outcome lines come after all showdown
                // lines. Only players with a positive WonAmmount are listed; a split pot gives one
                // line per winner.
                foreach (Player player in h.Players)
                    if (player.WonAmmount > 0)
                        sb.Append("Outcome: " + player.DisplayLabel + " won " + h.Currency + player.WonAmmount + "\r\n");

                // Closes the spoiler opened above; it is written even when no player line was
                // added.
                sb.Append("[/spoil]");
            }

            // Returns the assembled post; the only other effects of the call are the flag and
            // alias values written to h.
            return sb.ToString();
        }


        // Pocket5
        public static string ConvertToPocket5(Hand h, ConvertSettings settings)
        {
            // Builds a post with the same layout as ConvertToTwoPlusTwo, with four differences: a
            // Merge site label, a credit link after the stake, card suits taken from
            // SuitTypePocket5, and results without a spoiler tag.
            StringBuilder sb = new StringBuilder();

            // Set on the Hand itself from the settings of each conversion.
            h.UsePlayerNames = settings.UseRealPlayerNames;

            // Same alias handling: it runs only when enabled and it never clears the Hand's alias
            // flag.
            if (settings.UsePlayerAliases)
            {
                // Once set here, the flag stays true on this Hand for any later conversion.
                h.UsePlayerAliases = true;

                // Exact, case-sensitive name match per alias and player; with two aliases for the
                // same name, the last one applied stays.
                foreach (Alias playerAlias in settings.PlayerAliases)
                    foreach (Player player in h.Players)
                        if (player.Name == playerAlias.PlayerName)
                            player.Alias = playerAlias.PlayerAlias;
            }

            // Of the eight methods, only this one has a Merge case; the others print no site name
            // for such a hand.
            switch (h.Site)
            {
                case PokerSite.PartyPoker:
                    sb.Append("Party Poker ");
                    break;
                case PokerSite.PokerStars:
                    sb.Append("PokerStars ");
                    break;
                case PokerSite.Ipoker:
                    sb.Append("Ipoker ");
                    break;
                case PokerSite.OnGame:
                    sb.Append("OnGame ");
                    break;
                // Adds "Merge " so hands from that site get a site label in this format.
                case PokerSite.Merge:
                    sb.Append("Merge ");
                    break;
            }

            // The limit type follows the site text; a type with no case here adds nothing.
            switch (h.Type)
            {
                case PokerGameType.NL:
                    sb.Append("No-Limit ");
                    break;
                case PokerGameType.PL:
                    sb.Append("Pot-Limit ");
                    break;
                case PokerGameType.FL:
                    sb.Append("Fixed-Limit ");
                    break;
            }

            // Game name, closed by the comma the stake line begins with.
            switch (h.Game)
            {
                case PokerGame.TexasHoldem:
                    sb.Append("Hold'em");
                    break;
                case PokerGame.Omaha:
                    sb.Append("Omaha");
                    break;
                case PokerGame.OmahaHiLo:
                    sb.Append("Omaha Hi/Lo");
                    break;
            }

            // Stake follows ", "; a null Stake adds nothing.
            sb.Append(", " + h.Stake);

            // The shared bracket link is added on the header line, after two spaces, a dash and
            // "converted by".
            sb.Append("  -  converted by " + GardeBexURL);

            // The header line ends after the credit.
            sb.Append("\r\n");

            sb.Append("\r\n");


            // Seat list in h.Players order, one "label (stack)" line each.
            foreach (Player player in h.Players)
                sb.Append(player.DisplayLabel + " (" + player.Stack + ")\r\n");

            // Blank line before the streets.
            sb.Append("\r\n");


            // The preflop section is skipped entirely when PreflopDealt is false, including the
            // hero line.
            if (h.PreflopDealt == true)
            {
                sb.Append("[b]Preflop[/b]: ");

                // The hero line needs both a non-empty hero name and HideHero switched off.
                if (h.Hero != "" && !settings.HideHero)
                {
                    // The name must match a seated player; if none matches, only the "Preflop"
                    // header and a line break are written.
                    Player heroPlayer = h.GetPlayerByName(h.Hero);

                    if (heroPlayer != null)
                    {                        
                        // Position text comes from SeatPosition on the hero's Player object.
                        sb.Append("Hero is " + heroPlayer.SeatPosition + " with ");

                        // Hero cards are read from h.HeroCards and use the Pocket5 suit text.
                        foreach (Card card in h.HeroCards)
                            sb.Append(card.CardTypeString + card.SuitTypePocket5 + ", ");
                    }
                }
                // Closes the preflop header line whether or not hero text was added.
                sb.Append("\r\n");


                // Fold counter for preflop; it is flushed as one grey entry by the next printed
                // action.
                int folds = 0;

                // Actions are walked in list order, so the output order is the order stored in
                // h.PreflopActions.
                foreach (PlayerAction action in h.PreflopActions)
                {
                    // Blind and Returned cases write nothing and do not reset the fold count.
                    switch (action.Action)
                    {
                        case Action.SmallBlind:
                            break;
                        case Action.BigBlind:
                            break;
                        // Counted, not printed, until a call, check, bet, raise or all-in appears.
                        case Action.Fold:
                            folds++;
                            break;
                        // A call first writes any pending folds, then the call in plain text with
                        // its raw amount.
                        case Action.Call:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append(action.Player.DisplayLabel + " calls " + action.Ammount + ", ");
                            break;
                        case Action.Check:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append(action.Player.DisplayLabel + " checks, ");
                            break;
                        case Action.Bet:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            // Bets, raises and all-ins use the red color tag, the same as in the
                            // bracket-markup methods above.
                            sb.Append("[color=#CC3333]" + action.Player.DisplayLabel + " bets " + action.Ammount + "[/color], ");
                            break;
                        case Action.Raise:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append("[color=#CC3333]" + action.Player.DisplayLabel + " raises " + action.Ammount + "[/color], ");
                            break;
                        // All-in also flushes pending folds before it is written.
                        case Action.AllIn:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append("[color=#CC3333]" + action.Player.DisplayLabel + " goes All-In " + action.Ammount + "[/color], ");
                            break;
                        // Returned entries leave no trace in the output.
                        case Action.Returned:
                            break;
                    }
                }

                // Folds at the end of the street are written here, since no later action can flush
                // them.
                if (folds > 0)
                {
                    sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                    folds = 0;
                }

                // The blank line appears only if the action list has any entry, blinds included.
                if (h.PreflopActions.Count > 0)
                    sb.Append("\r\n\r\n");
            }


            // The flop block depends only on FlopDealt.
            if (h.FlopDealt == true)
            {
                sb.Append("[b]Flop[/b]: ");

                // The flop pot equals the preflop pot alone, with the currency in front.
                sb.Append("(" + h.Currency + h.PreflopPot.ToString() + ") ");

                // Flop cards use the Pocket5 suit text, each followed by ", ".
                foreach (Card card in h.FlopCards)
                    sb.Append(card.CardTypeString + card.SuitTypePocket5 + ", ");

                // Green player count, then a line break before the actions.
                sb.Append("[color=#009B00](" + h.PlayersInFlopCount.ToString() + " players)[/color]\r\n");


                // A new counter, so preflop folds are never added to the flop count.
                int folds = 0;

                foreach (PlayerAction action in h.FlopActions)
                {
                    switch (action.Action)
                    {
                        case Action.SmallBlind:
                            break;
                        case Action.BigBlind:
                            break;
                        case Action.Fold:
                            folds++;
                            break;
                        case Action.Call:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append(action.Player.DisplayLabel + " calls " + action.Ammount + ", ");
                            break;
                        case Action.Check:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append(action.Player.DisplayLabel + " checks, ");
                            break;
                        case Action.Bet:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append("[color=#CC3333]" + action.Player.DisplayLabel + " bets " + action.Ammount + "[/color], ");
                            break;
                        case Action.Raise:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append("[color=#CC3333]" + action.Player.DisplayLabel + " raises " + action.Ammount + "[/color], ");
                            break;
                        case Action.AllIn:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append("[color=#CC3333]" + action.Player.DisplayLabel + " goes All-In " + action.Ammount + "[/color], ");
                            break;
                        case Action.Returned:
                            break;
                    }
                }

                // Flushes the flop's trailing folds.
                if (folds > 0)
                {
                    sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                    folds = 0;
                }

                // Blank line only for a non-empty flop action list.
                if (h.FlopActions.Count > 0)
                    sb.Append("\r\n\r\n");
            }


            // Turn block; the turn header has no space between the colon and the pot.
            if (h.TurnDealt == true)
            {
                sb.Append("[b]Turn[/b]:");

                // Turn pot = preflop pot + flop pot. For example, 2 + 4 shows as 6.
                sb.Append("(" + h.Currency + (h.PreflopPot + h.FlopPot).ToString() + ") ");

                // Only the turn cards are listed, with the Pocket5 suit text.
                foreach (Card card in h.TurnCards)
                    sb.Append(card.CardTypeString + card.SuitTypePocket5 + ", ");

                // Player count from h.PlayersInTurnCount.
                sb.Append("[color=#009B00](" + h.PlayersInTurnCount.ToString() + " players)[/color]\r\n");


                // Fresh fold counter for the turn.
                int folds = 0;

                foreach (PlayerAction action in h.TurnActions)
                {
                    switch (action.Action)
                    {
                        case Action.SmallBlind:
                            break;
                        case Action.BigBlind:
                            break;
                        case Action.Fold:
                            folds++;
                            break;
                        case Action.Call:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append(action.Player.DisplayLabel + " calls " + action.Ammount + ", ");
                            break;
                        case Action.Check:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append(action.Player.DisplayLabel + " checks, ");
                            break;
                        case Action.Bet:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append("[color=#CC3333]" + action.Player.DisplayLabel + " bets " + action.Ammount + "[/color], ");
                            break;
                        case Action.Raise:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append("[color=#CC3333]" + action.Player.DisplayLabel + " raises " + action.Ammount + "[/color], ");
                            break;
                        case Action.AllIn:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append("[color=#CC3333]" + action.Player.DisplayLabel + " goes All-In " + action.Ammount + "[/color], ");
                            break;
                        case Action.Returned:
                            break;
                    }
                }

                // Flushes the turn's trailing folds.
                if (folds > 0)
                {
                    sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                    folds = 0;
                }

                // With no turn actions, whatever comes next starts on the line after the count.
                if (h.TurnActions.Count > 0)
                    sb.Append("\r\n\r\n");
            }


            // River block.
            if (h.RiverDealt == true)
            {
                sb.Append("[b]River[/b]:");

                // River pot = preflop + flop + turn pots. For example, 2 + 4 + 8 shows as 14.
                sb.Append("(" + h.Currency + (h.PreflopPot + h.FlopPot + h.TurnPot).ToString() + ") ");

                // River cards use the Pocket5 suit text.
                foreach (Card card in h.RiverCards)
                    sb.Append(card.CardTypeString + card.SuitTypePocket5 + ", ");

                // River player count and a line break.
                sb.Append("[color=#009B00](" + h.PlayersInRiverCount.ToString() + " players)[/color]\r\n");


                // Fresh fold counter for the river.
                int folds = 0;

                foreach (PlayerAction action in h.RiverActions)
                {
                    switch (action.Action)
                    {
                        case Action.SmallBlind:
                            break;
                        case Action.BigBlind:
                            break;
                        case Action.Fold:
                            folds++;
                            break;
                        case Action.Call:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append(action.Player.DisplayLabel + " calls " + action.Ammount + ", ");
                            break;
                        case Action.Check:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append(action.Player.DisplayLabel + " checks, ");
                            break;
                        case Action.Bet:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append("[color=#CC3333]" + action.Player.DisplayLabel + " bets " + action.Ammount + "[/color], ");
                            break;
                        case Action.Raise:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append("[color=#CC3333]" + action.Player.DisplayLabel + " raises " + action.Ammount + "[/color], ");
                            break;
                        case Action.AllIn:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append("[color=#CC3333]" + action.Player.DisplayLabel + " goes All-In " + action.Ammount + "[/color], ");
                            break;
                        case Action.Returned:
                            break;
                    }
                }

                // Flushes the river's trailing folds.
                if (folds > 0)
                {
                    sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                    folds = 0;
                }

                // The else keeps the pot line on its own line when the river has no actions.
                if (h.RiverActions.Count > 0)
                    sb.Append("\r\n\r\n");
                else
                    sb.Append("\r\n");
            }

            // Total pot with the currency prefix.
            sb.Append("[b]Total pot[/b]: " + h.Currency + h.TotalPot.ToString());

            // Rake is appended only when the nullable value is set.
            if (h.Rake != null)
                sb.Append("  [b]| Rake[/b]: " + h.Currency + h.Rake.Value.ToString());


            // Results are written only when ShowResults is true; otherwise the pot line is the
            // last text.
            if (settings.ShowResults == true)
            {
                sb.Append("\r\n\r\n");

                // A plain heading; unlike ConvertToTwoPlusTwo there is no spoiler wrapper.
                sb.Append("Results:\r\n");

                // The braceless foreach covers the nested if-else; the else belongs to the "didn't
                // show" test, so empty descriptions are skipped.
                foreach (Player player in h.Players)

                    if (player.CardsDescription != "")
                        if (player.CardsDescription == "didn't show")
                            sb.Append(player.DisplayLabel + " " + player.CardsDescription + "\r\n");
                        else
                        {
                            // Showdown line: the label, then the player's cards.
                            sb.Append(player.DisplayLabel + " had ");

                            // The player's own cards, with the Pocket5 suit text.
                            foreach (Card card in player.Cards)
                                sb.Append(card.CardTypeString + card.SuitTypePocket5 + ", ");

                            // The hand description in parentheses closes the line.
                            sb.Append("(" + player.CardsDescription + ")\r\n");
                        }

                // Winners are listed after all showdown lines, one per player whose WonAmmount is
                // above zero, with the currency in front of the amount.
                foreach (Player player in h.Players)
                    if (player.WonAmmount > 0)
                        sb.Append("Outcome: " + player.DisplayLabel + " won " + h.Currency + player.WonAmmount + "\r\n");
            }

            // The post ends with the last outcome line's break, or with the "Results:" line if
            // nobody showed or won.
            return sb.ToString();
        }


        // CardRunners
        public static string ConvertToCardRunners(Hand h, ConvertSettings settings)
        {
            // Same structure as ConvertToPocket5 without the Merge case; card suits come from
            // SuitTypeCardRunners throughout.
            StringBuilder sb = new StringBuilder();

            // Switches the name flag on or off for this Hand, as the settings say.
            h.UsePlayerNames = settings.UseRealPlayerNames;

            // Aliases are applied only when the settings enable them.
            if (settings.UsePlayerAliases)
            {
                h.UsePlayerAliases = true;

                // Every alias is compared with every player by exact name, and a match overwrites
                // that Player's Alias.
                foreach (Alias playerAlias in settings.PlayerAliases)
                    foreach (Player player in h.Players)
                        if (player.Name == playerAlias.PlayerName)
                            player.Alias = playerAlias.PlayerAlias;
            }

            // Four sites are labelled here; any other site leaves the header starting with the
            // limit type.
            switch (h.Site)
            {
                case PokerSite.PartyPoker:
                    sb.Append("Party Poker ");
                    break;
                case PokerSite.PokerStars:
                    sb.Append("PokerStars ");
                    break;
                case PokerSite.Ipoker:
                    sb.Append("Ipoker ");
                    break;
                case PokerSite.OnGame:
                    sb.Append("OnGame ");
                    break;
            }

            // A limit type with no case adds nothing.
            switch (h.Type)
            {
                case PokerGameType.NL:
                    sb.Append("No-Limit ");
                    break;
                case PokerGameType.PL:
                    sb.Append("Pot-Limit ");
                    break;
                case PokerGameType.FL:
                    sb.Append("Fixed-Limit ");
                    break;
            }

            // The game name is followed by ", " and the stake.
            switch (h.Game)
            {
                case PokerGame.TexasHoldem:
                    sb.Append("Hold'em");
                    break;
                case PokerGame.Omaha:
                    sb.Append("Omaha");
                    break;
                case PokerGame.OmahaHiLo:
                    sb.Append("Omaha Hi/Lo");
                    break;
            }

            // A null stake adds nothing after the comma.
            sb.Append(", " + h.Stake);

            // Credit link from the shared bracket-markup field.
            sb.Append("  -  converted by " + GardeBexURL);

            // These two breaks leave a blank line under the header.
            sb.Append("\r\n");

            sb.Append("\r\n");


            // One line per player, label then stack in parentheses.
            foreach (Player player in h.Players)
                sb.Append(player.DisplayLabel + " (" + player.Stack + ")\r\n");

            // Blank line before the first street.
            sb.Append("\r\n");


            // Preflop text is written only when PreflopDealt is true.
            if (h.PreflopDealt == true)
            {
                sb.Append("[b]Preflop[/b]: ");

                // The hero is shown only when named and not hidden by the settings.
                if (h.Hero != "" && !settings.HideHero)
                {
                    // A hero name with no matching player writes nothing extra.
                    Player heroPlayer = h.GetPlayerByName(h.Hero);

                    if (heroPlayer != null)
                    {                       
                        // Hero position from the looked-up player.
                        sb.Append("Hero is " + heroPlayer.SeatPosition + " with ");

                        // Hero cards from h.HeroCards with the CardRunners suit text.
                        foreach (Card card in h.HeroCards)
                            sb.Append(card.CardTypeString + card.SuitTypeCardRunners + ", ");
                    }
                }
                // Always ends the preflop header line.
                sb.Append("\r\n");


                // Fold counter, reset each time it is flushed.
                int folds = 0;

                // Each preflop action in stored order.
                foreach (PlayerAction action in h.PreflopActions)
                {
                    switch (action.Action)
                    {
                        case Action.SmallBlind:
                            break;
                        case Action.BigBlind:
                            break;
                        // Folds only raise the counter.
                        case Action.Fold:
                            folds++;
                            break;
                        // Calls flush pending folds first, so "N fold" always comes before the
                        // action that ended the run.
                        case Action.Call:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append(action.Player.DisplayLabel + " calls " + action.Ammount + ", ");
                            break;
                        case Action.Check:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append(action.Player.DisplayLabel + " checks, ");
                            break;
                        // Bets are shown in red with the raw amount.
                        case Action.Bet:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append("[color=#CC3333]" + action.Player.DisplayLabel + " bets " + action.Ammount + "[/color], ");
                            break;
                        case Action.Raise:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append("[color=#CC3333]" + action.Player.DisplayLabel + " raises " + action.Ammount + "[/color], ");
                            break;
                        // All-in entries flush folds, then print in red.
                        case Action.AllIn:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append("[color=#CC3333]" + action.Player.DisplayLabel + " goes All-In " + action.Ammount + "[/color], ");
                            break;
                        // Returned is ignored.
                        case Action.Returned:
                            break;
                    }
                }

                // Trailing folds are written after the loop.
                if (folds > 0)
                {
                    sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                    folds = 0;
                }

                // Blank line only when the preflop list is non-empty, blind posts included.
                if (h.PreflopActions.Count > 0)
                    sb.Append("\r\n\r\n");
            }


            // Flop block, shown when FlopDealt is true.
            if (h.FlopDealt == true)
            {
                sb.Append("[b]Flop[/b]: ");

                // Pot at the flop is the preflop pot alone.
                sb.Append("(" + h.Currency + h.PreflopPot.ToString() + ") ");

                // Flop cards with the CardRunners suit text.
                foreach (Card card in h.FlopCards)
                    sb.Append(card.CardTypeString + card.SuitTypeCardRunners + ", ");

                // Green player count, then a new line.
                sb.Append("[color=#009B00](" + h.PlayersInFlopCount.ToString() + " players)[/color]\r\n");


                // The counter starts again at zero for the flop.
                int folds = 0;

                foreach (PlayerAction action in h.FlopActions)
                {
                    switch (action.Action)
                    {
                        case Action.SmallBlind:
                            break;
                        case Action.BigBlind:
                            break;
                        case Action.Fold:
                            folds++;
                            break;
                        case Action.Call:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append(action.Player.DisplayLabel + " calls " + action.Ammount + ", ");
                            break;
                        case Action.Check:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append(action.Player.DisplayLabel + " checks, ");
                            break;
                        case Action.Bet:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append("[color=#CC3333]" + action.Player.DisplayLabel + " bets " + action.Ammount + "[/color], ");
                            break;
                        case Action.Raise:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append("[color=#CC3333]" + action.Player.DisplayLabel + " raises " + action.Ammount + "[/color], ");
                            break;
                        case Action.AllIn:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append("[color=#CC3333]" + action.Player.DisplayLabel + " goes All-In " + action.Ammount + "[/color], ");
                            break;
                        case Action.Returned:
                            break;
                    }
                }

                // Trailing flop folds.
                if (folds > 0)
                {
                    sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                    folds = 0;
                }

                // Blank line only if flop actions exist.
                if (h.FlopActions.Count > 0)
                    sb.Append("\r\n\r\n");
            }


            // Turn block.
            if (h.TurnDealt == true)
            {
                sb.Append("[b]Turn[/b]:");

                // Preflop pot plus flop pot. For example, 0.75 + 1.50 gives 2.25.
                sb.Append("(" + h.Currency + (h.PreflopPot + h.FlopPot).ToString() + ") ");

                // Turn card(s) only.
                foreach (Card card in h.TurnCards)
                    sb.Append(card.CardTypeString + card.SuitTypeCardRunners + ", ");

                // Turn player count from the Hand.
                sb.Append("[color=#009B00](" + h.PlayersInTurnCount.ToString() + " players)[/color]\r\n");


                // Fresh counter for the turn.
                int folds = 0;

                foreach (PlayerAction action in h.TurnActions)
                {
                    switch (action.Action)
                    {
                        case Action.SmallBlind:
                            break;
                        case Action.BigBlind:
                            break;
                        case Action.Fold:
                            folds++;
                            break;
                        case Action.Call:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append(action.Player.DisplayLabel + " calls " + action.Ammount + ", ");
                            break;
                        case Action.Check:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append(action.Player.DisplayLabel + " checks, ");
                            break;
                        case Action.Bet:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append("[color=#CC3333]" + action.Player.DisplayLabel + " bets " + action.Ammount + "[/color], ");
                            break;
                        case Action.Raise:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append("[color=#CC3333]" + action.Player.DisplayLabel + " raises " + action.Ammount + "[/color], ");
                            break;
                        case Action.AllIn:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append("[color=#CC3333]" + action.Player.DisplayLabel + " goes All-In " + action.Ammount + "[/color], ");
                            break;
                        case Action.Returned:
                            break;
                    }
                }

                // Trailing turn folds.
                if (folds > 0)
                {
                    sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                    folds = 0;
                }

                // Blank line only for a non-empty turn list.
                if (h.TurnActions.Count > 0)
                    sb.Append("\r\n\r\n");
            }


            // River block.
            if (h.RiverDealt == true)
            {
                sb.Append("[b]River[/b]:");

                // Running total of the three earlier street pots. For example, 0.75 + 1.50 + 3.00
                // gives 5.25.
                sb.Append("(" + h.Currency + (h.PreflopPot + h.FlopPot + h.TurnPot).ToString() + ") ");

                // River card(s) with the CardRunners suit text.
                foreach (Card card in h.RiverCards)
                    sb.Append(card.CardTypeString + card.SuitTypeCardRunners + ", ");

                // River player count.
                sb.Append("[color=#009B00](" + h.PlayersInRiverCount.ToString() + " players)[/color]\r\n");


                // Fresh counter for the river.
                int folds = 0;

                foreach (PlayerAction action in h.RiverActions)
                {
                    switch (action.Action)
                    {
                        case Action.SmallBlind:
                            break;
                        case Action.BigBlind:
                            break;
                        case Action.Fold:
                            folds++;
                            break;
                        case Action.Call:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append(action.Player.DisplayLabel + " calls " + action.Ammount + ", ");
                            break;
                        case Action.Check:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append(action.Player.DisplayLabel + " checks, ");
                            break;
                        case Action.Bet:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append("[color=#CC3333]" + action.Player.DisplayLabel + " bets " + action.Ammount + "[/color], ");
                            break;
                        case Action.Raise:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append("[color=#CC3333]" + action.Player.DisplayLabel + " raises " + action.Ammount + "[/color], ");
                            break;
                        case Action.AllIn:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append("[color=#CC3333]" + action.Player.DisplayLabel + " goes All-In " + action.Ammount + "[/color], ");
                            break;
                        case Action.Returned:
                            break;
                    }
                }

                // Trailing river folds.
                if (folds > 0)
                {
                    sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                    folds = 0;
                }

                // The else keeps the pot line from joining the river header line when there are no
                // river actions.
                if (h.RiverActions.Count > 0)
                    sb.Append("\r\n\r\n");
                else
                    sb.Append("\r\n");
            }

            // Total pot line.
            sb.Append("[b]Total pot[/b]: " + h.Currency + h.TotalPot.ToString());

            // Rake only when it has a value.
            if (h.Rake != null)
                sb.Append("  [b]| Rake[/b]: " + h.Currency + h.Rake.Value.ToString());


            // The optional results section.
            if (settings.ShowResults == true)
            {
                sb.Append("\r\n\r\n");

                // Plain heading, no spoiler tag.
                sb.Append("Results:\r\n");

                // The else binds to the inner "didn't show" test; a player with an empty
                // description gets no line.
                foreach (Player player in h.Players)

                    if (player.CardsDescription != "")
                        if (player.CardsDescription == "didn't show")
                            sb.Append(player.DisplayLabel + " " + player.CardsDescription + "\r\n");
                        else
                        {
                            // Label, then " had ".
                            sb.Append(player.DisplayLabel + " had ");

                            // The shown cards with the CardRunners suit text.
                            foreach (Card card in player.Cards)
                                sb.Append(card.CardTypeString + card.SuitTypeCardRunners + ", ");

                            // Description in parentheses.
                            sb.Append("(" + player.CardsDescription + ")\r\n");
                        }

                // Second pass listing positive winnings only.
                foreach (Player player in h.Players)
                    if (player.WonAmmount > 0)
                        sb.Append("Outcome: " + player.DisplayLabel + " won " + h.Currency + player.WonAmmount + "\r\n");
            }

            // Returns the text; the Hand keeps the flags and aliases set above.
            return sb.ToString();
        }


        // Facebook
        public static string ConvertToFacebook(Hand h, ConvertSettings settings)
        {
            // Produces the same sequence of sections as the bracket-markup methods but in HTML:
            // bold uses b tags, folds use an i tag, and no colors are applied to actions or player
            // counts. Line breaks are still written as CR LF, and no br tags are added.
            StringBuilder sb = new StringBuilder();

            // Sets the flag on the Hand itself, from these settings.
            h.UsePlayerNames = settings.UseRealPlayerNames;

            // Aliases are applied only when enabled; nothing here ever clears the alias flag.
            if (settings.UsePlayerAliases)
            {
                h.UsePlayerAliases = true;

                // Exact-name matching, with the last matching alias winning for a given player.
                foreach (Alias playerAlias in settings.PlayerAliases)
                    foreach (Player player in h.Players)
                        if (player.Name == playerAlias.PlayerName)
                            player.Alias = playerAlias.PlayerAlias;
            }

            // Four labelled sites; others produce no site text.
            switch (h.Site)
            {
                case PokerSite.PartyPoker:
                    sb.Append("Party Poker ");
                    break;
                case PokerSite.PokerStars:
                    sb.Append("PokerStars ");
                    break;
                case PokerSite.Ipoker:
                    sb.Append("Ipoker ");
                    break;
                case PokerSite.OnGame:
                    sb.Append("OnGame ");
                    break;
            }

            switch (h.Type)
            {
                case PokerGameType.NL:
                    sb.Append("No-Limit ");
                    break;
                case PokerGameType.PL:
                    sb.Append("Pot-Limit ");
                    break;
                case PokerGameType.FL:
                    sb.Append("Fixed-Limit ");
                    break;
            }

            switch (h.Game)
            {
                case PokerGame.TexasHoldem:
                    sb.Append("Hold'em");
                    break;
                case PokerGame.Omaha:
                    sb.Append("Omaha");
                    break;
                case PokerGame.OmahaHiLo:
                    sb.Append("Omaha Hi/Lo");
                    break;
            }

            // Stake after the game name and ", ".
            sb.Append(", " + h.Stake);

            // Uses the HTML anchor field instead of the bracket link, so the credit is a clickable
            // link when the text is shown as HTML.
            sb.Append("  -  converted by " + GardeBexURLFace);

            // One append of two breaks: it ends the header and leaves a blank line.
            sb.Append("\r\n\r\n");

            // Seat list, one "label (stack)" line per player.
            foreach (Player player in h.Players)
                sb.Append(player.DisplayLabel + " (" + player.Stack + ")\r\n");

            // Blank line before the streets.
            sb.Append("\r\n");

            
            // The preflop section is omitted when PreflopDealt is false.
            if (h.PreflopDealt == true)
            {
                // HTML bold for the street name; the trailing space lets the hero text follow.
                sb.Append("<b>Preflop</b>: ");
                
                // Hero text needs a non-empty name and HideHero off.
                if (h.Hero != "" && !settings.HideHero)
                {
                    // A null lookup result writes no hero text.
                    Player heroPlayer = h.GetPlayerByName(h.Hero);

                    if (heroPlayer != null)
                    {

                        if (heroPlayer != null)
                        {                           
                            // Hero position from the matched Player.
                            sb.Append("Hero is " + heroPlayer.SeatPosition + " with ");

                            // Hero cards from h.HeroCards, using the Facebook suit text.
                            foreach (Card card in h.HeroCards)
                                sb.Append(card.CardTypeString + card.SuitTypeFacebook + ", ");
                        }
                    }
                }

                // Ends the preflop header line in every case.
                sb.Append("\r\n");

                // Fold counter for preflop.
                int folds = 0;

                // Actions are processed in stored order.
                foreach (PlayerAction action in h.PreflopActions)
                {
                    switch (action.Action)
                    {
                        case Action.SmallBlind:
                            break;
                        case Action.BigBlind:
                            break;
                        // Folds are only counted until a printed action appears.
                        case Action.Fold:
                            folds++;
                            break;
                        case Action.Call:

                            if (folds > 0)
                            {
                                // The fold run is written in italics with no color tag, then the
                                // counter is reset.
                                sb.Append("<i>" + folds + " fold</i>, ");
                                folds = 0;
                            }

                            // Plain call text with the raw amount.
                            sb.Append(action.Player.DisplayLabel + " calls " + action.Ammount + ", ");
                            break;
                        case Action.Check:

                            if (folds > 0)
                            {
                                sb.Append("<i>" + folds + " fold</i>, ");
                                folds = 0;
                            }

                            sb.Append(action.Player.DisplayLabel + " checks, ");
                            break;
                        case Action.Bet:

                            if (folds > 0)
                            {
                                sb.Append("<i>" + folds + " fold</i>, ");
                                folds = 0;
                            }

                            // Bets are plain in this format; only the bracket-markup methods add a
                            // red tag.
                            sb.Append(action.Player.DisplayLabel + " bets " + action.Ammount + ", ");
                            break;
                        case Action.Raise:

                            if (folds > 0)
                            {
                                sb.Append("<i>" + folds + " fold</i>, ");
                                folds = 0;
                            }

                            // Raises, like bets, have no color here.
                            sb.Append(action.Player.DisplayLabel + " raises " + action.Ammount + ", ");
                            break;
                        case Action.AllIn:

                            if (folds > 0)
                            {
                                sb.Append("<i>" + folds + " fold</i>, ");
                                folds = 0;
                            }

                            // All-in also has no color.
                            sb.Append(action.Player.DisplayLabel + " goes All-In " + action.Ammount + ", ");
                            break;
                        case Action.Returned:
                            break;
                    }
                }

                // Trailing folds on the preflop line.
                if (folds > 0)
                {
                    sb.Append("<i>" + folds + " fold</i>, ");
                    folds = 0;
                }

                // Blank line only if the preflop list has entries.
                if (h.PreflopActions.Count > 0)
                    sb.Append("\r\n\r\n");
            }

            
            // Flop block.
            if (h.FlopDealt == true)
            {
                // The street name is bold in HTML.
                sb.Append("<b>Flop</b>: ");

                // Pot at the flop is the preflop pot alone.
                sb.Append("(" + h.Currency + h.PreflopPot.ToString() + ") ");

                // Flop cards with the Facebook suit text.
                foreach (Card card in h.FlopCards)
                    sb.Append(card.CardTypeString + card.SuitTypeFacebook + ", ");

                // Player count in plain parentheses, without the green tag the other formats use.
                sb.Append("(" + h.PlayersInFlopCount.ToString() + " players)\r\n");


                // New fold counter for the flop.
                int folds = 0;

                foreach (PlayerAction action in h.FlopActions)
                {
                    switch (action.Action)
                    {
                        case Action.SmallBlind:
                            break;
                        case Action.BigBlind:
                            break;
                        case Action.Fold:
                            folds++;
                            break;
                        case Action.Call:

                            if (folds > 0)
                            {
                                sb.Append("<i>" + folds + " fold</i>, ");
                                folds = 0;
                            }

                            sb.Append(action.Player.DisplayLabel + " calls " + action.Ammount + ", ");
                            break;
                        case Action.Check:

                            if (folds > 0)
                            {
                                sb.Append("<i>" + folds + " fold</i>, ");
                                folds = 0;
                            }

                            sb.Append(action.Player.DisplayLabel + " checks, ");
                            break;
                        case Action.Bet:

                            if (folds > 0)
                            {
                                sb.Append("<i>" + folds + " fold</i>, ");
                                folds = 0;
                            }

                            sb.Append(action.Player.DisplayLabel + " bets " + action.Ammount + ", ");
                            break;
                        case Action.Raise:

                            if (folds > 0)
                            {
                                sb.Append("<i>" + folds + " fold</i>, ");
                                folds = 0;
                            }

                            sb.Append(action.Player.DisplayLabel + " raises " + action.Ammount + ", ");
                            break;
                        case Action.AllIn:

                            if (folds > 0)
                            {
                                sb.Append("<i>" + folds + " fold</i>, ");
                                folds = 0;
                            }

                            sb.Append(action.Player.DisplayLabel + " goes All-In " + action.Ammount + ", ");
                            break;
                        case Action.Returned:
                            break;
                    }
                }

                // Trailing flop folds.
                if (folds > 0)
                {
                    sb.Append("<i>" + folds + " fold</i>, ");
                    folds = 0;
                }

                // Blank line only for a non-empty flop list.
                if (h.FlopActions.Count > 0)
                    sb.Append("\r\n\r\n");
            }

            
            // Turn block.
            if (h.TurnDealt == true)
            {
                // Bold street name with no space before the pot parenthesis.
                sb.Append("<b>Turn</b>:");

                // Preflop plus flop pot. For example, 1 + 2 gives 3.
                sb.Append("(" + h.Currency + (h.PreflopPot + h.FlopPot).ToString() + ") ");

                // Turn card(s) with the Facebook suit text.
                foreach (Card card in h.TurnCards)
                    sb.Append(card.CardTypeString + card.SuitTypeFacebook + ", ");

                // Plain player count.
                sb.Append("(" + h.PlayersInTurnCount.ToString() + " players)\r\n");


                // Fresh counter for the turn.
                int folds = 0;

                foreach (PlayerAction action in h.TurnActions)
                {
                    switch (action.Action)
                    {
                        case Action.SmallBlind:
                            break;
                        case Action.BigBlind:
                            break;
                        case Action.Fold:
                            folds++;
                            break;
                        case Action.Call:

                            if (folds > 0)
                            {
                                sb.Append("<i>" + folds + " fold</i>, ");
                                folds = 0;
                            }

                            sb.Append(action.Player.DisplayLabel + " calls " + action.Ammount + ", ");
                            break;
                        case Action.Check:

                            if (folds > 0)
                            {
                                sb.Append("<i>" + folds + " fold</i>, ");
                                folds = 0;
                            }

                            sb.Append(action.Player.DisplayLabel + " checks, ");
                            break;
                        case Action.Bet:

                            if (folds > 0)
                            {
                                sb.Append("<i>" + folds + " fold</i>, ");
                                folds = 0;
                            }

                            sb.Append(action.Player.DisplayLabel + " bets " + action.Ammount + ", ");
                            break;
                        case Action.Raise:

                            if (folds > 0)
                            {
                                sb.Append("<i>" + folds + " fold</i>, ");
                                folds = 0;
                            }

                            sb.Append(action.Player.DisplayLabel + " raises " + action.Ammount + ", ");
                            break;
                        case Action.AllIn:

                            if (folds > 0)
                            {
                                sb.Append("<i>" + folds + " fold</i>, ");
                                folds = 0;
                            }

                            sb.Append(action.Player.DisplayLabel + " goes All-In " + action.Ammount + ", ");
                            break;
                        case Action.Returned:
                            break;
                    }
                }

                // Trailing turn folds.
                if (folds > 0)
                {
                    sb.Append("<i>" + folds + " fold</i>, ");
                    folds = 0;
                }

                // Blank line only when turn actions exist.
                if (h.TurnActions.Count > 0)
                    sb.Append("\r\n\r\n");
            }

            
            // River block.
            if (h.RiverDealt == true)
            {
                sb.Append("<b>River</b>:");

                // Three-street running pot. For example, 1 + 2 + 4 gives 7.
                sb.Append("(" + h.Currency + (h.PreflopPot + h.FlopPot + h.TurnPot).ToString() + ") ");

                // River card(s) with the Facebook suit text.
                foreach (Card card in h.RiverCards)
                    sb.Append(card.CardTypeString + card.SuitTypeFacebook + ", ");

                // Plain player count, then a line break.
                sb.Append("(" + h.PlayersInRiverCount.ToString() + " players)\r\n");


                // Fresh counter for the river.
                int folds = 0;

                foreach (PlayerAction action in h.RiverActions)
                {
                    switch (action.Action)
                    {
                        case Action.SmallBlind:
                            break;
                        case Action.BigBlind:
                            break;
                        case Action.Fold:
                            folds++;
                            break;
                        case Action.Call:

                            if (folds > 0)
                            {
                                sb.Append("<i>" + folds + " fold</i>, ");
                                folds = 0;
                            }

                            sb.Append(action.Player.DisplayLabel + " calls " + action.Ammount + ", ");
                            break;
                        case Action.Check:

                            if (folds > 0)
                            {
                                sb.Append("<i>" + folds + " fold</i>, ");
                                folds = 0;
                            }

                            sb.Append(action.Player.DisplayLabel + " checks, ");
                            break;
                        case Action.Bet:

                            if (folds > 0)
                            {
                                sb.Append("<i>" + folds + " fold</i>, ");
                                folds = 0;
                            }

                            sb.Append(action.Player.DisplayLabel + " bets " + action.Ammount + ", ");
                            break;
                        case Action.Raise:

                            if (folds > 0)
                            {
                                sb.Append("<i>" + folds + " fold</i>, ");
                                folds = 0;
                            }

                            sb.Append(action.Player.DisplayLabel + " raises " + action.Ammount + ", ");
                            break;
                        case Action.AllIn:

                            if (folds > 0)
                            {
                                sb.Append("<i>" + folds + " fold</i>, ");
                                folds = 0;
                            }

                            sb.Append(action.Player.DisplayLabel + " goes All-In " + action.Ammount + ", ");
                            break;
                        case Action.Returned:
                            break;
                    }
                }

                // Trailing river folds.
                if (folds > 0)
                {
                    sb.Append("<i>" + folds + " fold</i>, ");
                    folds = 0;
                }

                // The single-break else keeps the total pot line separate when there are no river
                // actions.
                if (h.RiverActions.Count > 0)
                    sb.Append("\r\n\r\n");
                else
                    sb.Append("\r\n");
            }

            // Total pot in bold HTML with the currency prefix.
            sb.Append("<b>Total pot</b>: " + h.Currency + h.TotalPot.ToString());

            // Rake only when the nullable has a value.
            if (h.Rake != null)
                sb.Append("  <b>| Rake</b>: " + h.Currency + h.Rake.Value.ToString());


            // Results only when requested.
            if (settings.ShowResults == true)
            {
                sb.Append("\r\n\r\n");

                // Plain heading with no wrapper.
                sb.Append("Results:\r\n");

                // The braceless nesting means empty descriptions print nothing and "didn't show"
                // prints that phrase after the label.
                foreach (Player player in h.Players)

                    if (player.CardsDescription != "")
                        if (player.CardsDescription == "didn't show")
                            sb.Append(player.DisplayLabel + " " + player.CardsDescription + "\r\n");
                        else
                        {
                            // Showdown line opener.
                            sb.Append(player.DisplayLabel + " had ");

                            // The player's cards with the Facebook suit text.
                            foreach (Card card in player.Cards)
                                sb.Append(card.CardTypeString + card.SuitTypeFacebook + ", ");

                            // Description in parentheses.
                            sb.Append("(" + player.CardsDescription + ")\r\n");
                        }

                // Winners with positive amounts, listed after every showdown line.
                foreach (Player player in h.Players)
                    if (player.WonAmmount > 0)
                        sb.Append("Outcome: " + player.DisplayLabel + " won " + h.Currency + player.WonAmmount + "\r\n");
            }

            // Returns the HTML-tagged text.
            return sb.ToString();
        }


        // IntelliPoker
        public static string ConvertToIntelliPoker(Hand h, ConvertSettings settings)
        {
            // Same layout as the bracket-markup methods, with card ranks from
            // CardTypeStringTinstead10 and suits from SuitTypeIntellipoker. Board cards carry a
            // ":" before each card, while hero and showdown cards do not.
            StringBuilder sb = new StringBuilder();

            // The flag is stored on h, from these settings.
            h.UsePlayerNames = settings.UseRealPlayerNames;

            // Aliases are applied only when the settings ask for them.
            if (settings.UsePlayerAliases)
            {
                h.UsePlayerAliases = true;

                // Nested match of aliases against players by exact name.
                foreach (Alias playerAlias in settings.PlayerAliases)
                    foreach (Player player in h.Players)
                        if (player.Name == playerAlias.PlayerName)
                            player.Alias = playerAlias.PlayerAlias;
            }

            // Four labelled sites; any other site prints no site text.
            switch (h.Site)
            {
                case PokerSite.PartyPoker:
                    sb.Append("Party Poker ");
                    break;
                case PokerSite.PokerStars:
                    sb.Append("PokerStars ");
                    break;
                case PokerSite.Ipoker:
                    sb.Append("Ipoker ");
                    break;
                case PokerSite.OnGame:
                    sb.Append("OnGame ");
                    break;
            }

            switch (h.Type)
            {
                case PokerGameType.NL:
                    sb.Append("No-Limit ");
                    break;
                case PokerGameType.PL:
                    sb.Append("Pot-Limit ");
                    break;
                case PokerGameType.FL:
                    sb.Append("Fixed-Limit ");
                    break;
            }

            switch (h.Game)
            {
                case PokerGame.TexasHoldem:
                    sb.Append("Hold'em");
                    break;
                case PokerGame.Omaha:
                    sb.Append("Omaha");
                    break;
                case PokerGame.OmahaHiLo:
                    sb.Append("Omaha Hi/Lo");
                    break;
            }

            // Stake after ", ".
            sb.Append(", " + h.Stake);

            // Bracket credit link on the header line.
            sb.Append("  -  converted by " + GardeBexURL);

            sb.Append("\r\n");

            sb.Append("\r\n");


            // Seat list.
            foreach (Player player in h.Players)
                sb.Append(player.DisplayLabel + " (" + player.Stack + ")\r\n");

            sb.Append("\r\n");


            // Preflop section gated on PreflopDealt.
            if (h.PreflopDealt == true)
            {
                sb.Append("[b]Preflop[/b]: ");

                // The hero is shown only if named and not hidden.
                if (h.Hero != "" && !settings.HideHero)
                {
                    // A hero name that matches no player writes nothing extra.
                    Player heroPlayer = h.GetPlayerByName(h.Hero);

                    if (heroPlayer != null)
                    {
                        // Hero position text.
                        sb.Append("Hero is " + heroPlayer.SeatPosition + " with ");

                        // Hero cards use the CardTypeStringTinstead10 rank and the Intellipoker
                        // suit, with no ":" in front, unlike the board cards below.
                        foreach (Card card in h.HeroCards)
                            sb.Append(card.CardTypeStringTinstead10 + card.SuitTypeIntellipoker + ", ");
                    }
                }
                // Ends the preflop header line.
                sb.Append("\r\n");


                // Fold counter for preflop.
                int folds = 0;

                // Preflop actions in stored order.
                foreach (PlayerAction action in h.PreflopActions)
                {
                    switch (action.Action)
                    {
                        case Action.SmallBlind:
                            break;
                        case Action.BigBlind:
                            break;
                        // Folds are counted and printed later as one grey entry.
                        case Action.Fold:
                            folds++;
                            break;
                        case Action.Call:

                            // Pending folds go out before the call text.
                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append(action.Player.DisplayLabel + " calls " + action.Ammount + ", ");
                            break;
                        case Action.Check:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append(action.Player.DisplayLabel + " checks, ");
                            break;
                        case Action.Bet:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            // Red tag for bets, as in the other bracket formats.
                            sb.Append("[color=#CC3333]" + action.Player.DisplayLabel + " bets " + action.Ammount + "[/color], ");
                            break;
                        case Action.Raise:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append("[color=#CC3333]" + action.Player.DisplayLabel + " raises " + action.Ammount + "[/color], ");
                            break;
                        case Action.AllIn:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append("[color=#CC3333]" + action.Player.DisplayLabel + " goes All-In " + action.Ammount + "[/color], ");
                            break;
                        case Action.Returned:
                            break;
                    }
                }

                // Trailing preflop folds.
                if (folds > 0)
                {
                    sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                    folds = 0;
                }

                // Blank line only for a non-empty preflop list.
                if (h.PreflopActions.Count > 0)
                    sb.Append("\r\n\r\n");
            }


            // Flop block.
            if (h.FlopDealt == true)
            {
                sb.Append("[b]Flop[/b]: ");

                // Pot at the flop equals the preflop pot.
                sb.Append("(" + h.Currency + h.PreflopPot.ToString() + ") ");

                // Each board card is written as ":" + rank + suit + ", ", so three flop cards give
                // three ":"-prefixed entries.
                foreach (Card card in h.FlopCards)
                    sb.Append(":" + card.CardTypeStringTinstead10 + card.SuitTypeIntellipoker + ", ");

                // Green player count and a line break.
                sb.Append("[color=#009B00](" + h.PlayersInFlopCount.ToString() + " players)[/color]\r\n");


                // New fold counter for the flop.
                int folds = 0;

                foreach (PlayerAction action in h.FlopActions)
                {
                    switch (action.Action)
                    {
                        case Action.SmallBlind:
                            break;
                        case Action.BigBlind:
                            break;
                        case Action.Fold:
                            folds++;
                            break;
                        case Action.Call:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append(action.Player.DisplayLabel + " calls " + action.Ammount + ", ");
                            break;
                        case Action.Check:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append(action.Player.DisplayLabel + " checks, ");
                            break;
                        case Action.Bet:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append("[color=#CC3333]" + action.Player.DisplayLabel + " bets " + action.Ammount + "[/color], ");
                            break;
                        case Action.Raise:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append("[color=#CC3333]" + action.Player.DisplayLabel + " raises " + action.Ammount + "[/color], ");
                            break;
                        case Action.AllIn:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append("[color=#CC3333]" + action.Player.DisplayLabel + " goes All-In " + action.Ammount + "[/color], ");
                            break;
                        case Action.Returned:
                            break;
                    }
                }

                // Trailing flop folds.
                if (folds > 0)
                {
                    sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                    folds = 0;
                }

                // Blank line only if flop actions exist.
                if (h.FlopActions.Count > 0)
                    sb.Append("\r\n\r\n");
            }


            // Turn block.
            if (h.TurnDealt == true)
            {
                sb.Append("[b]Turn[/b]:");

                // Turn pot = preflop + flop. For example, 0.5 + 1.5 gives 2.0.
                sb.Append("(" + h.Currency + (h.PreflopPot + h.FlopPot).ToString() + ") ");

                // Turn card with the same ":" prefix as the flop cards.
                foreach (Card card in h.TurnCards)
                    sb.Append(":" + card.CardTypeStringTinstead10 + card.SuitTypeIntellipoker + ", ");

                // Turn player count.
                sb.Append("[color=#009B00](" + h.PlayersInTurnCount.ToString() + " players)[/color]\r\n");


                // Fresh counter for the turn.
                int folds = 0;

                foreach (PlayerAction action in h.TurnActions)
                {
                    switch (action.Action)
                    {
                        case Action.SmallBlind:
                            break;
                        case Action.BigBlind:
                            break;
                        case Action.Fold:
                            folds++;
                            break;
                        case Action.Call:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append(action.Player.DisplayLabel + " calls " + action.Ammount + ", ");
                            break;
                        case Action.Check:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append(action.Player.DisplayLabel + " checks, ");
                            break;
                        case Action.Bet:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append("[color=#CC3333]" + action.Player.DisplayLabel + " bets " + action.Ammount + "[/color], ");
                            break;
                        case Action.Raise:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append("[color=#CC3333]" + action.Player.DisplayLabel + " raises " + action.Ammount + "[/color], ");
                            break;
                        case Action.AllIn:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append("[color=#CC3333]" + action.Player.DisplayLabel + " goes All-In " + action.Ammount + "[/color], ");
                            break;
                        case Action.Returned:
                            break;
                    }
                }

                // Trailing turn folds.
                if (folds > 0)
                {
                    sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                    folds = 0;
                }

                // Blank line only when turn actions exist.
                if (h.TurnActions.Count > 0)
                    sb.Append("\r\n\r\n");
            }


            // River block.
            if (h.RiverDealt == true)
            {
                sb.Append("[b]River[/b]:");

                // River pot = preflop + flop + turn. For example, 0.5 + 1.5 + 3 gives 5.
                sb.Append("(" + h.Currency + (h.PreflopPot + h.FlopPot + h.TurnPot).ToString() + ") ");

                // River card with the ":" prefix.
                foreach (Card card in h.RiverCards)
                    sb.Append(":" + card.CardTypeStringTinstead10 + card.SuitTypeIntellipoker + ", ");

                // River player count.
                sb.Append("[color=#009B00](" + h.PlayersInRiverCount.ToString() + " players)[/color]\r\n");


                // Fresh counter for the river.
                int folds = 0;

                foreach (PlayerAction action in h.RiverActions)
                {
                    switch (action.Action)
                    {
                        case Action.SmallBlind:
                            break;
                        case Action.BigBlind:
                            break;
                        case Action.Fold:
                            folds++;
                            break;
                        case Action.Call:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append(action.Player.DisplayLabel + " calls " + action.Ammount + ", ");
                            break;
                        case Action.Check:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append(action.Player.DisplayLabel + " checks, ");
                            break;
                        case Action.Bet:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append("[color=#CC3333]" + action.Player.DisplayLabel + " bets " + action.Ammount + "[/color], ");
                            break;
                        case Action.Raise:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append("[color=#CC3333]" + action.Player.DisplayLabel + " raises " + action.Ammount + "[/color], ");
                            break;
                        case Action.AllIn:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append("[color=#CC3333]" + action.Player.DisplayLabel + " goes All-In " + action.Ammount + "[/color], ");
                            break;
                        case Action.Returned:
                            break;
                    }
                }

                // Trailing river folds.
                if (folds > 0)
                {
                    sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                    folds = 0;
                }

                // The single break in the else keeps the pot line on its own line.
                if (h.RiverActions.Count > 0)
                    sb.Append("\r\n\r\n");
                else
                    sb.Append("\r\n");
            }

            // Total pot line.
            sb.Append("[b]Total pot[/b]: " + h.Currency + h.TotalPot.ToString());

            // Rake only when it has a value.
            if (h.Rake != null)
                sb.Append("  [b]| Rake[/b]: " + h.Currency + h.Rake.Value.ToString());


            // Results only when enabled.
            if (settings.ShowResults == true)
            {
                sb.Append("\r\n\r\n");

                // Plain results heading.
                sb.Append("Results:\r\n");

                // Empty descriptions are skipped because the else pairs with the inner test.
                foreach (Player player in h.Players)

                    if (player.CardsDescription != "")
                        if (player.CardsDescription == "didn't show")
                            sb.Append(player.DisplayLabel + " " + player.CardsDescription + "\r\n");
                        else
                        {
                            // Showdown line opener.
                            sb.Append(player.DisplayLabel + " had ");

                            // Showdown cards use the same form as the hero cards, with no ":"
                            // prefix.
                            foreach (Card card in player.Cards)
                                sb.Append(card.CardTypeStringTinstead10 + card.SuitTypeIntellipoker + ", ");

                            // Description in parentheses.
                            sb.Append("(" + player.CardsDescription + ")\r\n");
                        }

                // Positive winnings, one line each.
                foreach (Player player in h.Players)
                    if (player.WonAmmount > 0)
                        sb.Append("Outcome: " + player.DisplayLabel + " won " + h.Currency + player.WonAmmount + "\r\n");
            }

            // Returns the finished post.
            return sb.ToString();
        }


        // BetThePot
        public static string ConvertToBetThePot(Hand h, ConvertSettings settings)
        {
            // Same layout as the bracket-markup methods, with ranks from CardTypeStringTinstead10
            // and suits from SuitTypeBetThePot. Each board card is wrapped in square brackets,
            // while hero and showdown cards are not.
            StringBuilder sb = new StringBuilder();

            // Stored on the Hand and set again on each call.
            h.UsePlayerNames = settings.UseRealPlayerNames;

            // Aliases are applied only when enabled.
            if (settings.UsePlayerAliases)
            {
                h.UsePlayerAliases = true;

                // Every alias is tried against every player; the last match wins.
                foreach (Alias playerAlias in settings.PlayerAliases)
                    foreach (Player player in h.Players)
                        if (player.Name == playerAlias.PlayerName)
                            player.Alias = playerAlias.PlayerAlias;
            }

            // Four sites labelled; others add no site text.
            switch (h.Site)
            {
                case PokerSite.PartyPoker:
                    sb.Append("Party Poker ");
                    break;
                case PokerSite.PokerStars:
                    sb.Append("PokerStars ");
                    break;
                case PokerSite.Ipoker:
                    sb.Append("Ipoker ");
                    break;
                case PokerSite.OnGame:
                    sb.Append("OnGame ");
                    break;
            }

            switch (h.Type)
            {
                case PokerGameType.NL:
                    sb.Append("No-Limit ");
                    break;
                case PokerGameType.PL:
                    sb.Append("Pot-Limit ");
                    break;
                case PokerGameType.FL:
                    sb.Append("Fixed-Limit ");
                    break;
            }

            switch (h.Game)
            {
                case PokerGame.TexasHoldem:
                    sb.Append("Hold'em");
                    break;
                case PokerGame.Omaha:
                    sb.Append("Omaha");
                    break;
                case PokerGame.OmahaHiLo:
                    sb.Append("Omaha Hi/Lo");
                    break;
            }

            // Stake after ", ".
            sb.Append(", " + h.Stake);

            // Bracket credit link.
            sb.Append("  -  converted by " + GardeBexURL);

            sb.Append("\r\n");

            sb.Append("\r\n");


            // Seat list.
            foreach (Player player in h.Players)
                sb.Append(player.DisplayLabel + " (" + player.Stack + ")\r\n");

            sb.Append("\r\n");


            // Preflop only when it was dealt.
            if (h.PreflopDealt == true)
            {
                sb.Append("[b]Preflop[/b]: ");

                // Hero text needs a name and HideHero off.
                if (h.Hero != "" && !settings.HideHero)
                {
                    // No matching player means no hero text.
                    Player heroPlayer = h.GetPlayerByName(h.Hero);

                    if (heroPlayer != null)
                    {
                        // Hero position.
                        sb.Append("Hero is " + heroPlayer.SeatPosition + " with ");

                        // Hero cards without the square brackets used for board cards.
                        foreach (Card card in h.HeroCards)
                            sb.Append(card.CardTypeStringTinstead10 + card.SuitTypeBetThePot + ", ");
                    }
                }
                // Ends the preflop header line.
                sb.Append("\r\n");


                // Fold counter for preflop.
                int folds = 0;

                // Preflop actions in order.
                foreach (PlayerAction action in h.PreflopActions)
                {
                    switch (action.Action)
                    {
                        case Action.SmallBlind:
                            break;
                        case Action.BigBlind:
                            break;
                        // Counted until a printed action appears.
                        case Action.Fold:
                            folds++;
                            break;
                        case Action.Call:

                            // Pending folds are written before the call.
                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append(action.Player.DisplayLabel + " calls " + action.Ammount + ", ");
                            break;
                        case Action.Check:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append(action.Player.DisplayLabel + " checks, ");
                            break;
                        case Action.Bet:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            // Red tag for bets.
                            sb.Append("[color=#CC3333]" + action.Player.DisplayLabel + " bets " + action.Ammount + "[/color], ");
                            break;
                        case Action.Raise:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append("[color=#CC3333]" + action.Player.DisplayLabel + " raises " + action.Ammount + "[/color], ");
                            break;
                        case Action.AllIn:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append("[color=#CC3333]" + action.Player.DisplayLabel + " goes All-In " + action.Ammount + "[/color], ");
                            break;
                        case Action.Returned:
                            break;
                    }
                }

                // Trailing preflop folds.
                if (folds > 0)
                {
                    sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                    folds = 0;
                }

                // Blank line only for a non-empty list.
                if (h.PreflopActions.Count > 0)
                    sb.Append("\r\n\r\n");
            }


            // Flop block.
            if (h.FlopDealt == true)
            {
                sb.Append("[b]Flop[/b]: ");

                // Pot at the flop is the preflop pot.
                sb.Append("(" + h.Currency + h.PreflopPot.ToString() + ") ");

                // Each flop card is wrapped as "[" + rank + suit + "], ". This uses the same
                // square brackets as the surrounding forum tags, so the rank and suit text decide
                // how the card renders on the site.
                foreach (Card card in h.FlopCards)
                    sb.Append("[" + card.CardTypeStringTinstead10 + card.SuitTypeBetThePot + "], ");

                // Green player count.
                sb.Append("[color=#009B00](" + h.PlayersInFlopCount.ToString() + " players)[/color]\r\n");


                // New fold counter for the flop.
                int folds = 0;

                foreach (PlayerAction action in h.FlopActions)
                {
                    switch (action.Action)
                    {
                        case Action.SmallBlind:
                            break;
                        case Action.BigBlind:
                            break;
                        case Action.Fold:
                            folds++;
                            break;
                        case Action.Call:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append(action.Player.DisplayLabel + " calls " + action.Ammount + ", ");
                            break;
                        case Action.Check:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append(action.Player.DisplayLabel + " checks, ");
                            break;
                        case Action.Bet:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append("[color=#CC3333]" + action.Player.DisplayLabel + " bets " + action.Ammount + "[/color], ");
                            break;
                        case Action.Raise:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append("[color=#CC3333]" + action.Player.DisplayLabel + " raises " + action.Ammount + "[/color], ");
                            break;
                        case Action.AllIn:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append("[color=#CC3333]" + action.Player.DisplayLabel + " goes All-In " + action.Ammount + "[/color], ");
                            break;
                        case Action.Returned:
                            break;
                    }
                }

                // Trailing flop folds.
                if (folds > 0)
                {
                    sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                    folds = 0;
                }

                // Blank line only if flop actions exist.
                if (h.FlopActions.Count > 0)
                    sb.Append("\r\n\r\n");
            }


            // Turn block.
            if (h.TurnDealt == true)
            {
                sb.Append("[b]Turn[/b]:");

                // Preflop plus flop pot. For example, 3 + 9 gives 12.
                sb.Append("(" + h.Currency + (h.PreflopPot + h.FlopPot).ToString() + ") ");

                // Turn card in square brackets, as on the flop.
                foreach (Card card in h.TurnCards)
                    sb.Append("[" + card.CardTypeStringTinstead10 + card.SuitTypeBetThePot + "], ");

                // Turn player count.
                sb.Append("[color=#009B00](" + h.PlayersInTurnCount.ToString() + " players)[/color]\r\n");


                // Fresh counter for the turn.
                int folds = 0;

                foreach (PlayerAction action in h.TurnActions)
                {
                    switch (action.Action)
                    {
                        case Action.SmallBlind:
                            break;
                        case Action.BigBlind:
                            break;
                        case Action.Fold:
                            folds++;
                            break;
                        case Action.Call:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append(action.Player.DisplayLabel + " calls " + action.Ammount + ", ");
                            break;
                        case Action.Check:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append(action.Player.DisplayLabel + " checks, ");
                            break;
                        case Action.Bet:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append("[color=#CC3333]" + action.Player.DisplayLabel + " bets " + action.Ammount + "[/color], ");
                            break;
                        case Action.Raise:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append("[color=#CC3333]" + action.Player.DisplayLabel + " raises " + action.Ammount + "[/color], ");
                            break;
                        case Action.AllIn:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append("[color=#CC3333]" + action.Player.DisplayLabel + " goes All-In " + action.Ammount + "[/color], ");
                            break;
                        case Action.Returned:
                            break;
                    }
                }

                // Trailing turn folds.
                if (folds > 0)
                {
                    sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                    folds = 0;
                }

                // Blank line only for turn actions.
                if (h.TurnActions.Count > 0)
                    sb.Append("\r\n\r\n");
            }


            // River block.
            if (h.RiverDealt == true)
            {
                sb.Append("[b]River[/b]:");

                // Three-street pot. For example, 3 + 9 + 27 gives 39.
                sb.Append("(" + h.Currency + (h.PreflopPot + h.FlopPot + h.TurnPot).ToString() + ") ");

                // River card in square brackets.
                foreach (Card card in h.RiverCards)
                    sb.Append("[" + card.CardTypeStringTinstead10 + card.SuitTypeBetThePot + "], ");

                // River player count.
                sb.Append("[color=#009B00](" + h.PlayersInRiverCount.ToString() + " players)[/color]\r\n");


                // Fresh counter for the river.
                int folds = 0;

                foreach (PlayerAction action in h.RiverActions)
                {
                    switch (action.Action)
                    {
                        case Action.SmallBlind:
                            break;
                        case Action.BigBlind:
                            break;
                        case Action.Fold:
                            folds++;
                            break;
                        case Action.Call:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append(action.Player.DisplayLabel + " calls " + action.Ammount + ", ");
                            break;
                        case Action.Check:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append(action.Player.DisplayLabel + " checks, ");
                            break;
                        case Action.Bet:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append("[color=#CC3333]" + action.Player.DisplayLabel + " bets " + action.Ammount + "[/color], ");
                            break;
                        case Action.Raise:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append("[color=#CC3333]" + action.Player.DisplayLabel + " raises " + action.Ammount + "[/color], ");
                            break;
                        case Action.AllIn:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append("[color=#CC3333]" + action.Player.DisplayLabel + " goes All-In " + action.Ammount + "[/color], ");
                            break;
                        case Action.Returned:
                            break;
                    }
                }

                // Trailing river folds.
                if (folds > 0)
                {
                    sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                    folds = 0;
                }

                // The else branch keeps the pot line separate when there are no river actions.
                if (h.RiverActions.Count > 0)
                    sb.Append("\r\n\r\n");
                else
                    sb.Append("\r\n");
            }

            // Total pot line.
            sb.Append("[b]Total pot[/b]: " + h.Currency + h.TotalPot.ToString());

            // Rake only when present.
            if (h.Rake != null)
                sb.Append("  [b]| Rake[/b]: " + h.Currency + h.Rake.Value.ToString());


            // Results only when enabled.
            if (settings.ShowResults == true)
            {
                sb.Append("\r\n\r\n");

                // Plain heading.
                sb.Append("Results:\r\n");

                // Empty descriptions produce no line, because the else belongs to the inner if.
                foreach (Player player in h.Players)

                    if (player.CardsDescription != "")
                        if (player.CardsDescription == "didn't show")
                            sb.Append(player.DisplayLabel + " " + player.CardsDescription + "\r\n");
                        else
                        {
                            // Showdown line opener.
                            sb.Append(player.DisplayLabel + " had ");

                            // Showdown cards without square brackets.
                            foreach (Card card in player.Cards)
                                sb.Append(card.CardTypeStringTinstead10 + card.SuitTypeBetThePot + ", ");

                            // Description in parentheses.
                            sb.Append("(" + player.CardsDescription + ")\r\n");
                        }

                // Positive winnings only.
                foreach (Player player in h.Players)
                    if (player.WonAmmount > 0)
                        sb.Append("Outcome: " + player.DisplayLabel + " won " + h.Currency + player.WonAmmount + "\r\n");
            }

            // Returns the post.
            return sb.ToString();
        }


        // PartTimePoker
        public static string ConvertToPartTime(Hand h, ConvertSettings settings)
        {
            // Same layout as the bracket-markup methods, with ranks from CardTypeString and suits
            // from SuitTypePartTimePoker, and a credit link after the stake.
            StringBuilder sb = new StringBuilder();

            // Switched on or off for this Hand, as the settings say.
            h.UsePlayerNames = settings.UseRealPlayerNames;

            // Aliases are applied only when enabled.
            if (settings.UsePlayerAliases)
            {
                h.UsePlayerAliases = true;

                // Exact-name alias matching; a later duplicate overrides an earlier one.
                foreach (Alias playerAlias in settings.PlayerAliases)
                    foreach (Player player in h.Players)
                        if (player.Name == playerAlias.PlayerName)
                            player.Alias = playerAlias.PlayerAlias;
            }

            // Four sites labelled.
            switch (h.Site)
            {
                case PokerSite.PartyPoker:
                    sb.Append("Party Poker ");
                    break;
                case PokerSite.PokerStars:
                    sb.Append("PokerStars ");
                    break;
                case PokerSite.Ipoker:
                    sb.Append("Ipoker ");
                    break;
                case PokerSite.OnGame:
                    sb.Append("OnGame ");
                    break;
            }

            switch (h.Type)
            {
                case PokerGameType.NL:
                    sb.Append("No-Limit ");
                    break;
                case PokerGameType.PL:
                    sb.Append("Pot-Limit ");
                    break;
                case PokerGameType.FL:
                    sb.Append("Fixed-Limit ");
                    break;
            }

            switch (h.Game)
            {
                case PokerGame.TexasHoldem:
                    sb.Append("Hold'em");
                    break;
                case PokerGame.Omaha:
                    sb.Append("Omaha");
                    break;
                case PokerGame.OmahaHiLo:
                    sb.Append("Omaha Hi/Lo");
                    break;
            }

            // Stake after ", ".
            sb.Append(", " + h.Stake);

            // Bracket credit link.
            sb.Append("  -  converted by " + GardeBexURL);

            sb.Append("\r\n");

            sb.Append("\r\n");


            // Seat list.
            foreach (Player player in h.Players)
                sb.Append(player.DisplayLabel + " (" + player.Stack + ")\r\n");

            sb.Append("\r\n");


            // Preflop only when dealt.
            if (h.PreflopDealt == true)
            {
                sb.Append("[b]Preflop[/b]: ");

                // Hero text needs a name and HideHero off.
                if (h.Hero != "" && !settings.HideHero)
                {
                    // Lookup of the hero by name; no match means no hero text.
                    Player heroPlayer = h.GetPlayerByName(h.Hero);

                    if (heroPlayer != null)
                    {                       
                        // Hero position.
                        sb.Append("Hero is " + heroPlayer.SeatPosition + " with ");

                        // Hero cards with the PartTimePoker suit text.
                        foreach (Card card in h.HeroCards)
                            sb.Append(card.CardTypeString + card.SuitTypePartTimePoker + ", ");
                    }
                }
                // Ends the preflop header line.
                sb.Append("\r\n");


                // Fold counter for preflop.
                int folds = 0;

                // Preflop actions in stored order.
                foreach (PlayerAction action in h.PreflopActions)
                {
                    switch (action.Action)
                    {
                        case Action.SmallBlind:
                            break;
                        case Action.BigBlind:
                            break;
                        // Counted until flushed.
                        case Action.Fold:
                            folds++;
                            break;
                        case Action.Call:

                            // Pending folds go before the call.
                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append(action.Player.DisplayLabel + " calls " + action.Ammount + ", ");
                            break;
                        case Action.Check:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append(action.Player.DisplayLabel + " checks, ");
                            break;
                        case Action.Bet:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            // Red tag for bets.
                            sb.Append("[color=#CC3333]" + action.Player.DisplayLabel + " bets " + action.Ammount + "[/color], ");
                            break;
                        case Action.Raise:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append("[color=#CC3333]" + action.Player.DisplayLabel + " raises " + action.Ammount + "[/color], ");
                            break;
                        case Action.AllIn:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append("[color=#CC3333]" + action.Player.DisplayLabel + " goes All-In " + action.Ammount + "[/color], ");
                            break;
                        case Action.Returned:
                            break;
                    }
                }

                // Trailing preflop folds.
                if (folds > 0)
                {
                    sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                    folds = 0;
                }

                // Blank line only for a non-empty list.
                if (h.PreflopActions.Count > 0)
                    sb.Append("\r\n\r\n");
            }


            // Flop block.
            if (h.FlopDealt == true)
            {
                sb.Append("[b]Flop[/b]: ");

                // Pot at the flop is the preflop pot.
                sb.Append("(" + h.Currency + h.PreflopPot.ToString() + ") ");

                // Flop cards, each followed by ", ".
                foreach (Card card in h.FlopCards)
                    sb.Append(card.CardTypeString + card.SuitTypePartTimePoker + ", ");

                // Green player count.
                sb.Append("[color=#009B00](" + h.PlayersInFlopCount.ToString() + " players)[/color]\r\n");


                // New fold counter for the flop.
                int folds = 0;

                foreach (PlayerAction action in h.FlopActions)
                {
                    switch (action.Action)
                    {
                        case Action.SmallBlind:
                            break;
                        case Action.BigBlind:
                            break;
                        case Action.Fold:
                            folds++;
                            break;
                        case Action.Call:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append(action.Player.DisplayLabel + " calls " + action.Ammount + ", ");
                            break;
                        case Action.Check:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append(action.Player.DisplayLabel + " checks, ");
                            break;
                        case Action.Bet:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append("[color=#CC3333]" + action.Player.DisplayLabel + " bets " + action.Ammount + "[/color], ");
                            break;
                        case Action.Raise:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append("[color=#CC3333]" + action.Player.DisplayLabel + " raises " + action.Ammount + "[/color], ");
                            break;
                        case Action.AllIn:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append("[color=#CC3333]" + action.Player.DisplayLabel + " goes All-In " + action.Ammount + "[/color], ");
                            break;
                        case Action.Returned:
                            break;
                    }
                }

                // Trailing flop folds.
                if (folds > 0)
                {
                    sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                    folds = 0;
                }

                // Blank line only if flop actions exist.
                if (h.FlopActions.Count > 0)
                    sb.Append("\r\n\r\n");
            }


            // Turn block.
            if (h.TurnDealt == true)
            {
                sb.Append("[b]Turn[/b]:");

                // Preflop plus flop pot. For example, 5 + 10 gives 15.
                sb.Append("(" + h.Currency + (h.PreflopPot + h.FlopPot).ToString() + ") ");

                // Turn card(s).
                foreach (Card card in h.TurnCards)
                    sb.Append(card.CardTypeString + card.SuitTypePartTimePoker + ", ");

                // Turn player count.
                sb.Append("[color=#009B00](" + h.PlayersInTurnCount.ToString() + " players)[/color]\r\n");


                // Fresh counter for the turn.
                int folds = 0;

                foreach (PlayerAction action in h.TurnActions)
                {
                    switch (action.Action)
                    {
                        case Action.SmallBlind:
                            break;
                        case Action.BigBlind:
                            break;
                        case Action.Fold:
                            folds++;
                            break;
                        case Action.Call:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append(action.Player.DisplayLabel + " calls " + action.Ammount + ", ");
                            break;
                        case Action.Check:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append(action.Player.DisplayLabel + " checks, ");
                            break;
                        case Action.Bet:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append("[color=#CC3333]" + action.Player.DisplayLabel + " bets " + action.Ammount + "[/color], ");
                            break;
                        case Action.Raise:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append("[color=#CC3333]" + action.Player.DisplayLabel + " raises " + action.Ammount + "[/color], ");
                            break;
                        case Action.AllIn:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append("[color=#CC3333]" + action.Player.DisplayLabel + " goes All-In " + action.Ammount + "[/color], ");
                            break;
                        case Action.Returned:
                            break;
                    }
                }

                // Trailing turn folds.
                if (folds > 0)
                {
                    sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                    folds = 0;
                }

                // Blank line only for turn actions.
                if (h.TurnActions.Count > 0)
                    sb.Append("\r\n\r\n");
            }


            // River block.
            if (h.RiverDealt == true)
            {
                sb.Append("[b]River[/b]:");

                // Three-street pot. For example, 5 + 10 + 20 gives 35.
                sb.Append("(" + h.Currency + (h.PreflopPot + h.FlopPot + h.TurnPot).ToString() + ") ");

                // River card(s).
                foreach (Card card in h.RiverCards)
                    sb.Append(card.CardTypeString + card.SuitTypePartTimePoker + ", ");

                // River player count.
                sb.Append("[color=#009B00](" + h.PlayersInRiverCount.ToString() + " players)[/color]\r\n");


                // Fresh counter for the river.
                int folds = 0;

                foreach (PlayerAction action in h.RiverActions)
                {
                    switch (action.Action)
                    {
                        case Action.SmallBlind:
                            break;
                        case Action.BigBlind:
                            break;
                        case Action.Fold:
                            folds++;
                            break;
                        case Action.Call:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append(action.Player.DisplayLabel + " calls " + action.Ammount + ", ");
                            break;
                        case Action.Check:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append(action.Player.DisplayLabel + " checks, ");
                            break;
                        case Action.Bet:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append("[color=#CC3333]" + action.Player.DisplayLabel + " bets " + action.Ammount + "[/color], ");
                            break;
                        case Action.Raise:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append("[color=#CC3333]" + action.Player.DisplayLabel + " raises " + action.Ammount + "[/color], ");
                            break;
                        case Action.AllIn:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append("[color=#CC3333]" + action.Player.DisplayLabel + " goes All-In " + action.Ammount + "[/color], ");
                            break;
                        case Action.Returned:
                            break;
                    }
                }

                // Trailing river folds.
                if (folds > 0)
                {
                    sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                    folds = 0;
                }

                // The else keeps the pot line separate when there are no river actions.
                if (h.RiverActions.Count > 0)
                    sb.Append("\r\n\r\n");
                else
                    sb.Append("\r\n");
            }

            // Total pot line.
            sb.Append("[b]Total pot[/b]: " + h.Currency + h.TotalPot.ToString());

            // Rake only when present.
            if (h.Rake != null)
                sb.Append("  [b]| Rake[/b]: " + h.Currency + h.Rake.Value.ToString());


            // Results only when enabled.
            if (settings.ShowResults == true)
            {
                sb.Append("\r\n\r\n");

                // Plain heading.
                sb.Append("Results:\r\n");

                // The else pairs with the inner test, so an empty description prints nothing.
                foreach (Player player in h.Players)

                    if (player.CardsDescription != "")
                        if (player.CardsDescription == "didn't show")
                            sb.Append(player.DisplayLabel + " " + player.CardsDescription + "\r\n");
                        else
                        {
                            // Showdown line opener.
                            sb.Append(player.DisplayLabel + " had ");

                            // The shown cards with the PartTimePoker suit text.
                            foreach (Card card in player.Cards)
                                sb.Append(card.CardTypeString + card.SuitTypePartTimePoker + ", ");

                            // Description in parentheses.
                            sb.Append("(" + player.CardsDescription + ")\r\n");
                        }

                // Positive winnings only.
                foreach (Player player in h.Players)
                    if (player.WonAmmount > 0)
                        sb.Append("Outcome: " + player.DisplayLabel + " won " + h.Currency + player.WonAmmount + "\r\n");
            }

            // Returns the post.
            return sb.ToString();
        }


        // PokerXFactor
        public static string ConvertToPokerXFactor(Hand h, ConvertSettings settings)
        {
            // Same layout as the bracket-markup methods, with ranks from CardTypeString and suits
            // from SuitTypePokerXFactor, and a credit link after the stake.
            StringBuilder sb = new StringBuilder();

            // Stored on h and set again on each call.
            h.UsePlayerNames = settings.UseRealPlayerNames;

            // Aliases are applied only when enabled.
            if (settings.UsePlayerAliases)
            {
                h.UsePlayerAliases = true;

                // Nested exact-name matching of aliases to players.
                foreach (Alias playerAlias in settings.PlayerAliases)
                    foreach (Player player in h.Players)
                        if (player.Name == playerAlias.PlayerName)
                            player.Alias = playerAlias.PlayerAlias;
            }

            // Four sites labelled.
            switch (h.Site)
            {
                case PokerSite.PartyPoker:
                    sb.Append("Party Poker ");
                    break;
                case PokerSite.PokerStars:
                    sb.Append("PokerStars ");
                    break;
                case PokerSite.Ipoker:
                    sb.Append("Ipoker ");
                    break;
                case PokerSite.OnGame:
                    sb.Append("OnGame ");
                    break;
            }

            switch (h.Type)
            {
                case PokerGameType.NL:
                    sb.Append("No-Limit ");
                    break;
                case PokerGameType.PL:
                    sb.Append("Pot-Limit ");
                    break;
                case PokerGameType.FL:
                    sb.Append("Fixed-Limit ");
                    break;
            }

            switch (h.Game)
            {
                case PokerGame.TexasHoldem:
                    sb.Append("Hold'em");
                    break;
                case PokerGame.Omaha:
                    sb.Append("Omaha");
                    break;
                case PokerGame.OmahaHiLo:
                    sb.Append("Omaha Hi/Lo");
                    break;
            }

            // Stake after ", ".
            sb.Append(", " + h.Stake);

            // Bracket credit link.
            sb.Append("  -  converted by " + GardeBexURL);

            sb.Append("\r\n");

            sb.Append("\r\n");


            // Seat list.
            foreach (Player player in h.Players)
                sb.Append(player.DisplayLabel + " (" + player.Stack + ")\r\n");

            sb.Append("\r\n");


            // Preflop only when dealt.
            if (h.PreflopDealt == true)
            {
                sb.Append("[b]Preflop[/b]: ");

                // Hero text needs a name and HideHero off.
                if (h.Hero != "" && !settings.HideHero)
                {
                    // A hero name that matches no player writes nothing extra.
                    Player heroPlayer = h.GetPlayerByName(h.Hero);

                    if (heroPlayer != null)
                    {                 
                        // Hero position.
                        sb.Append("Hero is " + heroPlayer.SeatPosition + " with ");

                        // Hero cards with the PokerXFactor suit text.
                        foreach (Card card in h.HeroCards)
                            sb.Append(card.CardTypeString + card.SuitTypePokerXFactor + ", ");
                    }
                }
                // Ends the preflop header line.
                sb.Append("\r\n");


                // Fold counter for preflop.
                int folds = 0;

                // Preflop actions in order.
                foreach (PlayerAction action in h.PreflopActions)
                {
                    switch (action.Action)
                    {
                        case Action.SmallBlind:
                            break;
                        case Action.BigBlind:
                            break;
                        // Counted until flushed.
                        case Action.Fold:
                            folds++;
                            break;
                        case Action.Call:

                            // Pending folds are written before the call.
                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append(action.Player.DisplayLabel + " calls " + action.Ammount + ", ");
                            break;
                        case Action.Check:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append(action.Player.DisplayLabel + " checks, ");
                            break;
                        case Action.Bet:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            // Red tag for bets.
                            sb.Append("[color=#CC3333]" + action.Player.DisplayLabel + " bets " + action.Ammount + "[/color], ");
                            break;
                        case Action.Raise:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append("[color=#CC3333]" + action.Player.DisplayLabel + " raises " + action.Ammount + "[/color], ");
                            break;
                        case Action.AllIn:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append("[color=#CC3333]" + action.Player.DisplayLabel + " goes All-In " + action.Ammount + "[/color], ");
                            break;
                        case Action.Returned:
                            break;
                    }
                }

                // Trailing preflop folds.
                if (folds > 0)
                {
                    sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                    folds = 0;
                }

                // Blank line only for a non-empty list.
                if (h.PreflopActions.Count > 0)
                    sb.Append("\r\n\r\n");
            }


            // Flop block.
            if (h.FlopDealt == true)
            {
                sb.Append("[b]Flop[/b]: ");

                // Pot at the flop is the preflop pot.
                sb.Append("(" + h.Currency + h.PreflopPot.ToString() + ") ");

                // Flop cards with the PokerXFactor suit text.
                foreach (Card card in h.FlopCards)
                    sb.Append(card.CardTypeString + card.SuitTypePokerXFactor + ", ");

                // Green player count.
                sb.Append("[color=#009B00](" + h.PlayersInFlopCount.ToString() + " players)[/color]\r\n");


                // New fold counter for the flop.
                int folds = 0;

                foreach (PlayerAction action in h.FlopActions)
                {
                    switch (action.Action)
                    {
                        case Action.SmallBlind:
                            break;
                        case Action.BigBlind:
                            break;
                        case Action.Fold:
                            folds++;
                            break;
                        case Action.Call:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append(action.Player.DisplayLabel + " calls " + action.Ammount + ", ");
                            break;
                        case Action.Check:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append(action.Player.DisplayLabel + " checks, ");
                            break;
                        case Action.Bet:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append("[color=#CC3333]" + action.Player.DisplayLabel + " bets " + action.Ammount + "[/color], ");
                            break;
                        case Action.Raise:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append("[color=#CC3333]" + action.Player.DisplayLabel + " raises " + action.Ammount + "[/color], ");
                            break;
                        case Action.AllIn:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append("[color=#CC3333]" + action.Player.DisplayLabel + " goes All-In " + action.Ammount + "[/color], ");
                            break;
                        case Action.Returned:
                            break;
                    }
                }

                // Trailing flop folds.
                if (folds > 0)
                {
                    sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                    folds = 0;
                }

                // Blank line only if flop actions exist.
                if (h.FlopActions.Count > 0)
                    sb.Append("\r\n\r\n");
            }


            // Turn block.
            if (h.TurnDealt == true)
            {
                sb.Append("[b]Turn[/b]:");

                // Preflop plus flop pot. For example, 0.25 + 0.75 gives 1.00.
                sb.Append("(" + h.Currency + (h.PreflopPot + h.FlopPot).ToString() + ") ");

                // Turn card(s).
                foreach (Card card in h.TurnCards)
                    sb.Append(card.CardTypeString + card.SuitTypePokerXFactor + ", ");

                // Turn player count.
                sb.Append("[color=#009B00](" + h.PlayersInTurnCount.ToString() + " players)[/color]\r\n");


                // Fresh counter for the turn.
                int folds = 0;

                foreach (PlayerAction action in h.TurnActions)
                {
                    switch (action.Action)
                    {
                        case Action.SmallBlind:
                            break;
                        case Action.BigBlind:
                            break;
                        case Action.Fold:
                            folds++;
                            break;
                        case Action.Call:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append(action.Player.DisplayLabel + " calls " + action.Ammount + ", ");
                            break;
                        case Action.Check:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append(action.Player.DisplayLabel + " checks, ");
                            break;
                        case Action.Bet:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append("[color=#CC3333]" + action.Player.DisplayLabel + " bets " + action.Ammount + "[/color], ");
                            break;
                        case Action.Raise:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append("[color=#CC3333]" + action.Player.DisplayLabel + " raises " + action.Ammount + "[/color], ");
                            break;
                        case Action.AllIn:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append("[color=#CC3333]" + action.Player.DisplayLabel + " goes All-In " + action.Ammount + "[/color], ");
                            break;
                        case Action.Returned:
                            break;
                    }
                }

                // Trailing turn folds.
                if (folds > 0)
                {
                    sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                    folds = 0;
                }

                // Blank line only for turn actions.
                if (h.TurnActions.Count > 0)
                    sb.Append("\r\n\r\n");
            }


            // River block.
            if (h.RiverDealt == true)
            {
                sb.Append("[b]River[/b]:");

                // Three-street pot. For example, 0.25 + 0.75 + 2.00 gives 3.00.
                sb.Append("(" + h.Currency + (h.PreflopPot + h.FlopPot + h.TurnPot).ToString() + ") ");

                // River card(s).
                foreach (Card card in h.RiverCards)
                    sb.Append(card.CardTypeString + card.SuitTypePokerXFactor + ", ");

                // River player count.
                sb.Append("[color=#009B00](" + h.PlayersInRiverCount.ToString() + " players)[/color]\r\n");


                // Fresh counter for the river.
                int folds = 0;

                foreach (PlayerAction action in h.RiverActions)
                {
                    switch (action.Action)
                    {
                        case Action.SmallBlind:
                            break;
                        case Action.BigBlind:
                            break;
                        case Action.Fold:
                            folds++;
                            break;
                        case Action.Call:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append(action.Player.DisplayLabel + " calls " + action.Ammount + ", ");
                            break;
                        case Action.Check:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append(action.Player.DisplayLabel + " checks, ");
                            break;
                        case Action.Bet:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append("[color=#CC3333]" + action.Player.DisplayLabel + " bets " + action.Ammount + "[/color], ");
                            break;
                        case Action.Raise:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append("[color=#CC3333]" + action.Player.DisplayLabel + " raises " + action.Ammount + "[/color], ");
                            break;
                        case Action.AllIn:

                            if (folds > 0)
                            {
                                sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                                folds = 0;
                            }

                            sb.Append("[color=#CC3333]" + action.Player.DisplayLabel + " goes All-In " + action.Ammount + "[/color], ");
                            break;
                        case Action.Returned:
                            break;
                    }
                }

                // Trailing river folds.
                if (folds > 0)
                {
                    sb.Append("[color=#666666][i]" + folds + " fold[/i][/color], ");
                    folds = 0;
                }

                // The else keeps the pot line separate when there are no river actions.
                if (h.RiverActions.Count > 0)
                    sb.Append("\r\n\r\n");
                else
                    sb.Append("\r\n");
            }

            // Total pot line.
            sb.Append("[b]Total pot[/b]: " + h.Currency + h.TotalPot.ToString());

            // Rake only when present.
            if (h.Rake != null)
                sb.Append("  [b]| Rake[/b]: " + h.Currency + h.Rake.Value.ToString());


            // Results only when enabled.
            if (settings.ShowResults == true)
            {
                sb.Append("\r\n\r\n");

                // Plain heading.
                sb.Append("Results:\r\n");

                // The else pairs with the inner test, so an empty description prints nothing.
                foreach (Player player in h.Players)
                    if (player.CardsDescription != "")
                        if (player.CardsDescription == "didn't show")
                            sb.Append(player.DisplayLabel + " " + player.CardsDescription + "\r\n");
                        else
                        {
                            // Showdown line opener.
                            sb.Append(player.DisplayLabel + " had ");

                            // The shown cards with the PokerXFactor suit text.
                            foreach (Card card in player.Cards)
                                sb.Append(card.CardTypeString + card.SuitTypePokerXFactor + ", ");

                            // Description in parentheses.
                            sb.Append("(" + player.CardsDescription + ")\r\n");
                        }

                // Positive winnings only.
                foreach (Player player in h.Players)
                    if (player.WonAmmount > 0)
                        sb.Append("Outcome: " + player.DisplayLabel + " won " + h.Currency + player.WonAmmount + "\r\n");
            }

            // Returns the post; the Hand keeps the flags and aliases written at the start.
            return sb.ToString();
        }

        #endregion
    }
}

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;

namespace HHConverter
{
    /// <summary>
    /// Reads a pasted cash-game hand history into a Hand that HandConverter can post. The text
    /// histories of PokerStars, PartyPoker and iPoker are read line by line by one reader, since
    /// their lines differ only in their words; the iPoker XML history has a reader of its own.
    /// </summary>
    public class SiteParsers
    {
        static Regex stakeRegex = new Regex(@"[$€£]?([\d.,]+)/[$€£]?([\d.,]+)");
        // "Seat 1: Name ($48.60 in chips)", "Seat 2: Name (£10.00 in chips) DEALER" or
        // "Seat 1: Name ( $50 USD )". The summary's seat lines have no amount there.
        static Regex seatRegex = new Regex(@"^Seat (\d+): (.+?) \( ?[$€£]?([\d.,]+)( [A-Z]{3})?( in chips)? ?\)");
        static Regex buttonRegex = new Regex(@"Seat #?(\d+) is the button");
        static Regex dealtRegex = new Regex(@"^Dealt to (.+?) \[(.+)\]");
        static Regex streetRegex = new Regex(@"^\*{2,3} (Dealing )?(FLOP|TURN|RIVER) \*{2,3}", RegexOptions.IgnoreCase);
        // The amount is the money the action put in, but for "raises $1.25 to $1.75", where the
        // amount after "to" is all the player has put in on the street.
        static Regex actionRegex = new Regex(@"^(.+?):? (posts small blind|posts big blind|folds|checks|calls|bets|raises|is all-In|Post SB|Post BB|Fold|Check|Call|Bet|Raise|Allin)( +\[? ?[$€£]?([\d.,]+))?( to [$€£]?([\d.,]+))?( and is all-in)?");
        static Regex returnedRegex = new Regex(@"^Uncalled bet \([$€£]?([\d.,]+)\) returned to (.+)$");
        static Regex wonRegex = new Regex(@"^(.+?):? (collected|wins) [$€£]?([\d.,]+)");
        static Regex showsRegex = new Regex(@"^(.+?):? shows \[(.+?)\](.*)$");
        static Regex mucksRegex = new Regex(@"^(.+?):? (mucks hand|doesn't show|does not show)");
        static Regex rakeRegex = new Regex(@"Rake [$€£]?([\d.,]+)");
        // Cards rank first ("Ah", "Td") or, as iPoker writes them, suit first ("HA", "D10").
        static Regex cardRegex = new Regex(@"\b(([2-9TJQKA][cdhs])|([SHDC])(10|[2-9JQKA]))\b");

        // The words of the text histories and the type codes of the iPoker XML.
        static Dictionary<string, Action> actions = new Dictionary<string, Action>()
        {
            { "posts small blind", Action.SmallBlind }, { "Post SB", Action.SmallBlind }, { "1", Action.SmallBlind },
            { "posts big blind", Action.BigBlind }, { "Post BB", Action.BigBlind }, { "2", Action.BigBlind },
            { "folds", Action.Fold }, { "Fold", Action.Fold }, { "0", Action.Fold },
            { "checks", Action.Check }, { "Check", Action.Check }, { "4", Action.Check },
            { "calls", Action.Call }, { "Call", Action.Call }, { "3", Action.Call },
            { "bets", Action.Bet }, { "Bet", Action.Bet }, { "5", Action.Bet },
            { "raises", Action.Raise }, { "Raise", Action.Raise }, { "23", Action.Raise },
            { "is all-In", Action.AllIn }, { "Allin", Action.AllIn }, { "7", Action.AllIn }
        };

        public static Hand processPokerStarsHand(string handText)
        {
            return processTextHand(handText, PokerSite.PokerStars);
        }

        public static Hand processPartyPokerHand(string handText)
        {
            return processTextHand(handText, PokerSite.PartyPoker);
        }

        public static Hand processIPokerHand(string handText)
        {
            if (!handText.Contains("<game gamecode="))
                return processTextHand(handText, PokerSite.Ipoker);

            Hand h = newHand(handText, PokerSite.Ipoker);
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(handText.Trim());
            h.Hero = doc.SelectSingleNode("//nickname").InnerText;
            readGame(h, doc.SelectSingleNode("//gametype").InnerText);

            // The first game of the session is the hand.
            XmlNode game = doc.SelectSingleNode("//game");
            foreach (XmlNode node in game.SelectNodes(".//player"))
            {
                Player player = new Player(node.Attributes["name"].Value, int.Parse(node.Attributes["seat"].Value), amount(node.Attributes["chips"].Value).ToString(CultureInfo.InvariantCulture));
                player.WonAmmount = amount(node.Attributes["win"].Value);
                if (node.Attributes["dealer"].Value == "1") h.ButtonSeat = player.SeatNumber;
                h.AddPlayer(player);
            }

            // Round 0 holds the blinds and round 1 the rest of preflop, then the flop, turn and
            // river.
            int street = 0;
            Dictionary<string, decimal> putIn = new Dictionary<string, decimal>();
            foreach (XmlNode round in game.SelectNodes("round"))
            {
                int roundStreet = Math.Max(int.Parse(round.Attributes["no"].Value) - 1, 0);
                if (roundStreet != street)
                {
                    returnUncalled(h, street, putIn);
                    street = roundStreet;
                }
                foreach (XmlNode cards in round.SelectNodes("cards"))
                {
                    string player = cards.Attributes["player"].Value;
                    if (cards.Attributes["type"].Value != "Pocket") dealStreet(h, street, cards.InnerText);
                    else if (player == h.Hero) h.AddHeroCards(readCards(cards.InnerText));
                    // Unseen cards are X; the cards of others that can be read are their showdown.
                    else h.GetPlayerByName(player).Cards = readCards(cards.InnerText);
                }
                foreach (XmlNode action in round.SelectNodes("action"))
                {
                    if (actions.ContainsKey(action.Attributes["type"].Value))
                        addAction(h, street, putIn, action.Attributes["player"].Value, actions[action.Attributes["type"].Value], amount(action.Attributes["sum"].Value));
                }
            }
            returnUncalled(h, street, putIn);

            // The win figure holds the bets that nobody called; the Returned actions take them out.
            h.recalculateWinnerAmmount();
            return finishHand(h);
        }

        static Hand processTextHand(string handText, PokerSite site)
        {
            Hand h = newHand(handText, site);
            int street = 0;
            Dictionary<string, decimal> putIn = new Dictionary<string, decimal>();
            Match m;

            foreach (string text in handText.Split('\n'))
            {
                string line = text.Trim();

                if (h.Game == PokerGame.None && (line.Contains("Hold'em") || line.Contains("Omaha")))
                    readGame(h, line);
                else if ((m = seatRegex.Match(line)).Success)
                {
                    h.AddPlayer(new Player(m.Groups[2].Value, int.Parse(m.Groups[1].Value), m.Groups[3].Value));
                    if (line.EndsWith("DEALER")) h.ButtonSeat = int.Parse(m.Groups[1].Value);
                }
                else if ((m = buttonRegex.Match(line)).Success)
                    h.ButtonSeat = int.Parse(m.Groups[1].Value);
                else if ((m = dealtRegex.Match(line)).Success)
                {
                    h.Hero = m.Groups[1].Value;
                    h.AddHeroCards(readCards(m.Groups[2].Value));
                }
                else if ((m = streetRegex.Match(line)).Success)
                {
                    street = Array.IndexOf(new string[] { "FLOP", "TURN", "RIVER" }, m.Groups[2].Value.ToUpper()) + 1;
                    putIn.Clear();
                    // The new card is in the last bracket, after the board dealt before it.
                    dealStreet(h, street, line.Substring(line.LastIndexOf('[')));
                }
                else if (seated(h, m = actionRegex.Match(line)))
                {
                    string name = m.Groups[1].Value;
                    decimal ammount = m.Groups[4].Success ? amount(m.Groups[4].Value) : 0;
                    if (m.Groups[6].Success) ammount = amount(m.Groups[6].Value) - (putIn.ContainsKey(name) ? putIn[name] : 0);
                    addAction(h, street, putIn, name, m.Groups[7].Success ? Action.AllIn : actions[m.Groups[2].Value], ammount);
                }
                else if ((m = returnedRegex.Match(line)).Success)
                    addAction(h, street, putIn, m.Groups[2].Value, Action.Returned, -amount(m.Groups[1].Value));
                else if (seated(h, m = wonRegex.Match(line)))
                    h.GetPlayerByName(m.Groups[1].Value).WonAmmount += amount(m.Groups[3].Value);
                else if (seated(h, m = showsRegex.Match(line)))
                {
                    Player player = h.GetPlayerByName(m.Groups[1].Value);
                    player.Cards = readCards(m.Groups[2].Value);
                    player.CardsDescription = m.Groups[3].Value.Trim(' ', '(', ')', '.');
                }
                else if (seated(h, m = mucksRegex.Match(line)))
                    h.GetPlayerByName(m.Groups[1].Value).CardsDescription = "didn't show";

                if ((m = rakeRegex.Match(line)).Success)
                    h.Rake = amount(m.Groups[1].Value);
            }
            return finishHand(h);
        }

        static Hand newHand(string handText, PokerSite site)
        {
            Hand h = new Hand();
            h.Site = site;
            h.PreflopDealt = true;
            // The first currency sign of the history is the table's.
            Match sign = Regex.Match(handText, "[$€£]");
            if (sign.Success) h.Currency = sign.Value;
            return h;
        }

        /// <summary>
        /// Reads the game, the limit and the stake from a header such as "Hold'em No Limit
        /// ($0.25/$0.50 USD)", "$50 USD NL Texas Hold'em" or "Omaha Hi-Lo PL €0.10/€0.20".
        /// </summary>
        static void readGame(Hand h, string header)
        {
            if (!header.Contains("Omaha")) h.Game = PokerGame.TexasHoldem;
            else if (header.Contains("Hi/Lo") || header.Contains("Hi-Lo")) h.Game = PokerGame.OmahaHiLo;
            else h.Game = PokerGame.Omaha;

            if (header.Contains("No Limit") || header.Contains(" NL ")) h.Type = PokerGameType.NL;
            else if (header.Contains("Pot Limit") || header.Contains(" PL ")) h.Type = PokerGameType.PL;
            else if (header.Contains("Limit") || header.Contains(" FL ") || header.Contains(" L ")) h.Type = PokerGameType.FL;

            Match stake = stakeRegex.Match(header);
            if (stake.Success)
            {
                h.SmallBlindString = stake.Groups[1].Value;
                h.BigBlindString = stake.Groups[2].Value;
            }
        }

        /// <summary>
        /// Names the positions, which drops the players with no preflop action, and sets the stake
        /// of a Hold'em hand, which Hand.Stake does not build.
        /// </summary>
        static Hand finishHand(Hand h)
        {
            h.SetPlayerPositions();
            if (h.Game == PokerGame.TexasHoldem)
                h.Stake = h.Currency + h.SmallBlindString + "/" + h.Currency + h.BigBlindString;
            return h;
        }

        /// <summary>
        /// A line is an action, a win, a show or a muck only of a player seated in the hand, so
        /// that chat and the summary's seat lines are passed over.
        /// </summary>
        static bool seated(Hand h, Match m)
        {
            return m.Success && h.GetPlayerByName(m.Groups[1].Value) != null;
        }

        static decimal amount(string text)
        {
            return decimal.Parse(Regex.Match(text.Replace(",", ""), @"[\d.]+").Value, CultureInfo.InvariantCulture);
        }

        static List<Card> readCards(string text)
        {
            List<Card> cards = new List<Card>();
            foreach (Match m in cardRegex.Matches(text))
            {
                if (m.Groups[2].Success) cards.Add(new Card(m.Value));
                else cards.Add(new Card(m.Groups[4].Value.Replace("10", "T") + m.Groups[3].Value.ToLower()));
            }
            return cards;
        }

        static void dealStreet(Hand h, int street, string cardsText)
        {
            List<Card> cards = readCards(cardsText);
            switch (street)
            {
                case 1:
                    h.FlopDealt = true;
                    h.AddFlopCards(cards);
                    break;
                case 2:
                    h.TurnDealt = true;
                    h.AddTurnCard(cards);
                    break;
                default:
                    h.RiverDealt = true;
                    h.AddRiverCard(cards);
                    break;
            }
        }

        /// <summary>
        /// Adds the action to its street and keeps what each player has put in on the street. A
        /// history that does not give the stake in its header gives it with the blinds posted.
        /// </summary>
        static void addAction(Hand h, int street, Dictionary<string, decimal> putIn, string name, Action action, decimal ammount)
        {
            Player player = h.GetPlayerByName(name);
            string text = ammount.ToString(CultureInfo.InvariantCulture);
            putIn[name] = (putIn.ContainsKey(name) ? putIn[name] : 0) + ammount;

            if (action == Action.SmallBlind && h.SmallBlindString == "") h.SmallBlindString = text;
            if (action == Action.BigBlind && h.BigBlindString == "") h.BigBlindString = text;

            switch (street)
            {
                case 0:
                    h.AddPreflopAction(player, action, text);
                    break;
                case 1:
                    h.AddFlopAction(player, action, text);
                    break;
                case 2:
                    h.AddTurnAction(player, action, text);
                    break;
                default:
                    h.AddRiverAction(player, action, text);
                    break;
            }
        }

        /// <summary>
        /// Gives back what the player who put in most on a street put in beyond all the others,
        /// as the iPoker XML does not write the bets that nobody called.
        /// </summary>
        static void returnUncalled(Hand h, int street, Dictionary<string, decimal> putIn)
        {
            List<KeyValuePair<string, decimal>> most = putIn.OrderByDescending(p => p.Value).ToList();
            if (most.Count > 1 && most[0].Value > most[1].Value)
                addAction(h, street, putIn, most[0].Key, Action.Returned, most[1].Value - most[0].Value);
            putIn.Clear();
        }
    }
}

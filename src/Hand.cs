/*
 * Collects one parsed poker hand: seated players, the actions and cards of each street, blind
 * strings, currency, and site and game tags. The pot and player-count properties are computed on
 * every read from the action lists, parsing each action's amount string after stripping currency
 * signs. SetPlayerPositions must run once the preflop actions are in, since it drops players with
 * no preflop action, reorders the rest from the button and labels their positions. The name and
 * alias flags are pushed to the players already in the list, and recalculateWinnerAmmount adds
 * returned amounts to each player's winnings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace HHConverter
{
    public class Hand
    {
        /// <summary>
        /// Blind amounts kept as text; Stake strips their currency signs before joining them.
        /// </summary>
        string _smallBlindString;
        string _bigBlindString;
        /// <summary>
        /// The constructor leaves this null, meaning no rake value has been set.
        /// </summary>
        decimal? _rake;
        string _hero;        
        bool _usePlayerNames;
        bool _usePlayerAliases;
        /// <summary>
        /// Defaults to "$"; Stake puts it before both blinds.
        /// </summary>
        string _currency;
        decimal _preflopPot;
        decimal _flopPot;
        decimal _turnPot;
        decimal _riverPot;
        bool _preflopDealt;
        bool _flopDealt;
        bool _turnDealt;
        bool _riverDealt;
        int _numberPlayers;
        /// <summary>
        /// Seat number of the button as read from the hand; SetPlayerPositions resolves it against
        /// the players actually seated.
        /// </summary>
        int _buttonSeat;
        List<Card> _allCards;
        List<Card> _heroCards;
        List<Card> _flopCards;
        List<Card> _turnCards;
        List<Card> _riverCards;
        List<Player> _players;
        PokerSite _site;
        PokerGame _game;
        PokerGameType _type;               
        string _stake;        
        List<PlayerAction> _preflopActions;
        List<PlayerAction> _flopActions;
        List<PlayerAction> _turnActions;
        List<PlayerAction> _riverActions;

        public Hand()
        {
            _site = PokerSite.None;
            _game = PokerGame.None;
            _type = PokerGameType.None;            
            _stake = "";
            _preflopActions = new List<PlayerAction>();
            _flopActions = new List<PlayerAction>();
            _turnActions = new List<PlayerAction>();
            _riverActions = new List<PlayerAction>();
            _players = new List<Player>();
            _allCards = new List<Card>();
            _heroCards = new List<Card>();
            _flopCards = new List<Card>();
            _turnCards = new List<Card>();
            _riverCards = new List<Card>();
            // With 0, no seat is at or below the button, so SetPlayerPositions gives the button to
            // the highest seat.
            _buttonSeat = 0;
            _preflopDealt = false;
            _flopDealt = false;
            _turnDealt = false;
            _riverDealt = false;            
            _preflopPot = 0;
            _flopPot = 0;
            _turnPot = 0;
            _riverPot = 0;
            _currency = "$";            
            _usePlayerNames = false;
            _usePlayerAliases = false;
            _rake = null;
            _hero = "";

            _smallBlindString = "";
            _bigBlindString = "";
        }

        public string SmallBlindString
        {
            get { return _smallBlindString; }
            set { _smallBlindString = value; }
        }

        public string BigBlindString
        {
            get { return _bigBlindString; }
            set { _bigBlindString = value; }
        }

        public decimal? Rake
        {
            get { return _rake; }
            set { _rake = value; }
        }

        public string Hero
        {
            get { return _hero; }
            set { _hero = value; }
        }

        

        /// <summary>
        /// The flag is copied onto each player currently in the list; players added afterwards are
        /// not updated by this setter.
        /// </summary>
        public bool UsePlayerNames
        {
            get { return _usePlayerNames; }
            set 
            { 
                _usePlayerNames = value;
                if (value)
                {
                    foreach (Player p in _players)
                    {
                        p.UsePlayerName = true;
                    }
                }
                else
                {
                    foreach (Player p in _players)
                    {
                        p.UsePlayerName = false;
                    }
                }
            }
        }

        /// <summary>
        /// Works like UsePlayerNames, setting UsePlayerAlias on the players present at the time of
        /// the call.
        /// </summary>
        public bool UsePlayerAliases
        {
            get { return _usePlayerAliases; }
            set
            {
                _usePlayerAliases = value;
                if (value)
                {
                    foreach (Player p in _players)
                    {
                        p.UsePlayerAlias = true;
                    }
                }
                else
                {
                    foreach (Player p in _players)
                    {
                        p.UsePlayerAlias = false;
                    }
                }
            }
        }

        /// <summary>
        /// Each street total re-parses its amount strings, so a malformed amount throws
        /// FormatException out of this property.
        /// </summary>
        public decimal TotalPot
        {
            get
            {
                return PreflopPot + FlopPot + TurnPot + RiverPot;
            }

        }

        /// <summary>
        /// For each player, the last preflop action under that name decides: the player is counted
        /// unless it is a fold, and players with no preflop action are not counted. For example, A
        /// raises, B calls and C folds gives 2.
        /// </summary>
        public int PlayersInFlopCount
        {
            get
            {
                int count = 0;
                // Any exception, such as from an action whose Player is null, ends the loop and
                // the count reached so far is returned.
                try
                {
                    bool? folded;
                    foreach (Player p in _players)
                    {
                        folded = null;
                        foreach (PlayerAction pa in _preflopActions)
                        {
                            // Matching is by Name, not by object, so an action built for a
                            // different Player object with the same name still counts.
                            if ((pa.Player.Name == p.Name) && (pa.Action != Action.Fold)) folded = false;
                            else if ((pa.Player.Name == p.Name) && (pa.Action == Action.Fold)) folded = true;
                        }
                        if (folded != null) if (!(bool)folded) count++;
                    }
                }
                catch
                {
                }
                return count;
            }
        }

        /// <summary>
        /// Applies the same last-action rule as PlayersInFlopCount to the flop actions.
        /// </summary>
        public int PlayersInTurnCount
        {
            get
            {
                int count = 0;
                try
                {
                    bool? folded;
                    foreach (Player p in _players)
                    {
                        folded = null;
                        foreach (PlayerAction pa in _flopActions)
                        {
                            if ((pa.Player.Name == p.Name) && (pa.Action != Action.Fold)) folded = false;
                            else if ((pa.Player.Name == p.Name) && (pa.Action == Action.Fold)) folded = true;
                        }
                        if (folded != null) if (!(bool)folded) count++;
                    }
                }
                catch
                {
                }
                // A count of 0, as when no flop actions were recorded, falls back to the flop
                // count, so a hand that ended before the flop reports the preflop survivors here.
                if (count == 0) count = PlayersInFlopCount;
                return count;
            }
        }

        /// <summary>
        /// Applies the same last-action rule to the turn actions.
        /// </summary>
        public int PlayersInRiverCount
        {
            get
            {
                int count = 0;
                try
                {
                    bool? folded;
                    foreach (Player p in _players)
                    {
                        folded = null;
                        foreach (PlayerAction pa in _turnActions)
                        {
                            if ((pa.Player.Name == p.Name) && (pa.Action != Action.Fold)) folded = false;
                            else if ((pa.Player.Name == p.Name) && (pa.Action == Action.Fold)) folded = true;
                        }
                        if (folded != null) if (!(bool)folded) count++;
                    }
                }
                catch
                {
                }
                // Falls back the same way, chaining through PlayersInTurnCount to the flop count
                // when the turn actions give no count.
                if (count == 0) count = PlayersInTurnCount;
                return count;
            }
        }

        public string Currency
        {
            get { return _currency; }
            set  { _currency = value; }
        }

        public decimal PreflopPot
        {
            get
            {
                decimal sum = 0;
                foreach (PlayerAction pa in _preflopActions)
                {
                    // Amounts must parse as decimals after the currency signs are stripped.
                    // They are read with '.' as the decimal separator whatever the machine's
                    // culture. Thousands separators are allowed, but text such as "" throws
                    // FormatException. The "â‚¬" form is how a euro sign reads when its
                    // UTF-8 bytes were decoded as a single-byte code page.
                    sum = sum + decimal.Parse(pa.Ammount.Replace("$", "").Replace("â‚¬", "").Replace("£", "").Replace("€", ""), CultureInfo.InvariantCulture);
                }
                return sum;
            }
        }

        /// <summary>
        /// Sums the flop amounts under the same parsing rules as PreflopPot; a street with no
        /// actions sums to 0.
        /// </summary>
        public decimal FlopPot
        {
            get
            {
                decimal sum = 0;
                foreach (PlayerAction pa in _flopActions)
                {
                    sum = sum + decimal.Parse(pa.Ammount.Replace("$", "").Replace("â‚¬", "").Replace("£", "").Replace("€", ""), CultureInfo.InvariantCulture);
                }
                return sum;
            }
        }

        public decimal TurnPot
        {
            get
            {
                decimal sum = 0;
                foreach (PlayerAction pa in _turnActions)
                {
                    sum = sum + decimal.Parse(pa.Ammount.Replace("$", "").Replace("â‚¬", "").Replace("£", "").Replace("€", ""), CultureInfo.InvariantCulture);
                }
                return sum;
            }
        }

        public decimal RiverPot
        {
            get
            {
                decimal sum = 0;
                foreach (PlayerAction pa in _riverActions)
                {
                    sum = sum + decimal.Parse(pa.Ammount.Replace("$", "").Replace("â‚¬", "").Replace("£", "").Replace("€", ""), CultureInfo.InvariantCulture);
                }
                return sum;
            }
        }

        /// <summary>
        /// Returns the first player whose Name equals name under ordinal, case-sensitive
        /// comparison, or null when none does.
        /// </summary>
        public Player GetPlayerByName(string name)
        {
            foreach (Player p in _players)
            {
                if (p.Name == name) return p;
            }
            return null;
        }

        public bool PreflopDealt
        {
            get { return _preflopDealt; }
            set  { _preflopDealt = value;  }
        }

        public bool FlopDealt
        {
            get { return _flopDealt; }
            set { _flopDealt = value; }
        }

        public bool TurnDealt
        {
            get { return _turnDealt; }
            set { _turnDealt = value; }
        }

        public bool RiverDealt
        {
            get { return _riverDealt; }
            set { _riverDealt = value; }
        }

        /// <summary>
        /// Counts the list as it stands, so the number drops after SetPlayerPositions removes
        /// players with no preflop action.
        /// </summary>
        public int NumberPlayers
        {
            get { return _players.Count; }
        }

        public int ButtonSeat
        {
            get { return _buttonSeat; }
            set { _buttonSeat = value; }
        }

        public List<Card> AllCards
        {
            get { return _allCards; }
            set { _allCards = value; }
        }

        public List<Card> HeroCards
        {
            get { return _heroCards; }
            set { _heroCards = value; }
        }

        public List<Card> FlopCards
        {
            get { return _flopCards; }
            set { _flopCards = value; }
        }

        public List<Card> TurnCards
        {
            get { return _turnCards; }
            set { _turnCards = value; }
        }

        public List<Card> RiverCards
        {
            get { return _riverCards; }
            set { _riverCards = value; }
        }

        /// <summary>
        /// There is no setter, but SetPlayerPositions swaps in a new list, so a reference taken
        /// earlier still holds the old, unpruned players.
        /// </summary>
        public List<Player> Players
        {
            get { return _players; }
        }

        public PokerSite Site
        {
            get { return _site; }
            set { _site = value; }
        }

        public PokerGame Game
        {
            get { return _game; }
            set { _game = value; }
        }

        public PokerGameType Type
        {
            get { return _type; }
            set { _type = value; }
        }

        public string Stake
        {
            get 
            {
                // For no-limit hold'em and both Omaha games, the stake is built from the blind
                // strings with their signs removed and Currency put before each: SmallBlindString
                // "$0.50", BigBlindString "$1" and Currency "$" give "$0.50/$1". Other games
                // return the stored value.
                if (Game == PokerGame.NoLimitHoldem || Game == PokerGame.Omaha || Game == PokerGame.OmahaHiLo)
                    return Currency + SmallBlindString.Replace("$", "").Replace("â‚¬", "").Replace("£", "").Replace("€", "") + "/" + Currency + BigBlindString.Replace("$", "").Replace("â‚¬", "").Replace("£", "").Replace("€", "");
                else
                    return _stake; 
            }
            // For the three games above, the stored value is ignored on read.
            set { _stake = value; }
        }
        
        /// <summary>
        /// The action lists are exposed directly, so callers can add to them as well as through the
        /// Add methods.
        /// </summary>
        public List<PlayerAction> PreflopActions
        {
            get { return _preflopActions; }            
        }

        public List<PlayerAction> FlopActions
        {
            get { return _flopActions; }
        }

        public List<PlayerAction> TurnActions
        {
            get { return _turnActions; }
        }

        public List<PlayerAction> RiverActions
        {
            get { return _riverActions; }
        }

        /// <summary>
        /// Must run after the preflop actions are added: a player is kept only if some preflop
        /// action carries the same Name, so calling it first removes everyone.
        /// </summary>
        public void SetPlayerPositions()
        {

            // Walking from the end lets RemoveAt delete an entry without shifting the ones still
            // to be checked.
            for (int i = _players.Count - 1; i >= 0; i--)
            {
                bool found = false;
                foreach (PlayerAction pa in _preflopActions)
                {
                    if (pa.Player.Name == _players[i].Name) found = true;
                }
                if (!found) _players.RemoveAt(i);
            }

            // OrderBy yields a new list sorted by seat, and equal seats keep their previous order.
            List<Player> playersOrdered = _players.OrderBy(p => p.SeatNumber).ToList();
            //Redesign Player Sets
            List<Player> playersSeatCycle = new List<Player>();
            bool foundButton = false;
            int ButtonPosition = 0;
            // Players from the button seat to the end of the list come first, then the rotation
            // wraps to those before it. For example, seats 1,3,5,8 with the button on 5 give
            // 5,8,1,3. If no player is left on the button seat, the last one seated before it
            // (wrapping to the highest seat) takes the button, so the blinds after it keep their
            // names: the button on 4 gives 3,5,8,1.
            Player button = playersOrdered.LastOrDefault(p => p.SeatNumber <= _buttonSeat) ?? playersOrdered.LastOrDefault();
            // Copies players from the button to the end; if the list is empty, button is null,
            // nothing matches and the cycle stays empty.
            for (int i = 0; i < playersOrdered.Count; i++)
            {
                if (playersOrdered[i] == button)
                {
                    foundButton = true;
                    ButtonPosition = i;
                }
                if (foundButton) playersSeatCycle.Add(playersOrdered[i]);

            }
            // Appends the players seated before the button, which completes the rotation;
            // ButtonPosition stays 0 when nothing matched, so nothing is added then.
            for (int i = 0; i < ButtonPosition; i++)
            {
                playersSeatCycle.Add(playersOrdered[i]);
            }
            // Labels depend only on how many players are left. With two, the button is listed
            // first and named SB and the other BB, and a count of 1 or above 10 gets no labels.
            if (playersSeatCycle.Count == 2)
            {
                playersSeatCycle[0].SeatPosition = "SB";
                playersSeatCycle[1].SeatPosition = "BB";

            }
            else if (playersSeatCycle.Count == 3)
            {
                playersSeatCycle[0].SeatPosition = "Button";
                playersSeatCycle[1].SeatPosition = "SB";
                playersSeatCycle[2].SeatPosition = "BB";
            }
            else if (playersSeatCycle.Count == 4)
            {
                playersSeatCycle[0].SeatPosition = "Button";
                playersSeatCycle[1].SeatPosition = "SB";
                playersSeatCycle[2].SeatPosition = "BB";
                playersSeatCycle[3].SeatPosition = "UTG";

            }
            else if (playersSeatCycle.Count == 5)
            {
                playersSeatCycle[0].SeatPosition = "Button";
                playersSeatCycle[1].SeatPosition = "SB";
                playersSeatCycle[2].SeatPosition = "BB";
                playersSeatCycle[3].SeatPosition = "UTG";
                playersSeatCycle[4].SeatPosition = "MP";
            }
            else if (playersSeatCycle.Count == 6)
            {
                // For example, the cycle 5,8,1,3,4,6 is labelled Button, SB, BB, UTG, MP, CO in
                // that order.
                playersSeatCycle[0].SeatPosition = "Button";
                playersSeatCycle[1].SeatPosition = "SB";
                playersSeatCycle[2].SeatPosition = "BB";
                playersSeatCycle[3].SeatPosition = "UTG";
                playersSeatCycle[4].SeatPosition = "MP";
                playersSeatCycle[5].SeatPosition = "CO";

            }
            else if (playersSeatCycle.Count == 7)
            {
                playersSeatCycle[0].SeatPosition = "Button";
                playersSeatCycle[1].SeatPosition = "SB";
                playersSeatCycle[2].SeatPosition = "BB";
                playersSeatCycle[3].SeatPosition = "UTG";
                playersSeatCycle[4].SeatPosition = "MP";
                playersSeatCycle[5].SeatPosition = "MP2";
                playersSeatCycle[6].SeatPosition = "CO";

            }
            else if (playersSeatCycle.Count == 8)
            {
                playersSeatCycle[0].SeatPosition = "Button";
                playersSeatCycle[1].SeatPosition = "SB";
                playersSeatCycle[2].SeatPosition = "BB";
                playersSeatCycle[3].SeatPosition = "UTG";
                playersSeatCycle[4].SeatPosition = "UTG+1";
                playersSeatCycle[5].SeatPosition = "MP1";
                playersSeatCycle[6].SeatPosition = "MP2";
                playersSeatCycle[7].SeatPosition = "CO";
            }
            else if (playersSeatCycle.Count == 9)
            {
                playersSeatCycle[0].SeatPosition = "Button";
                playersSeatCycle[1].SeatPosition = "SB";
                playersSeatCycle[2].SeatPosition = "BB";
                playersSeatCycle[3].SeatPosition = "UTG";
                playersSeatCycle[4].SeatPosition = "UTG+1";
                playersSeatCycle[5].SeatPosition = "MP1";
                playersSeatCycle[6].SeatPosition = "MP2";
                playersSeatCycle[7].SeatPosition = "MP3";
                playersSeatCycle[8].SeatPosition = "CO";
            }
            else if (playersSeatCycle.Count == 10)
            {
                playersSeatCycle[0].SeatPosition = "Button";
                playersSeatCycle[1].SeatPosition = "SB";
                playersSeatCycle[2].SeatPosition = "BB";
                playersSeatCycle[3].SeatPosition = "UTG";
                playersSeatCycle[4].SeatPosition = "UTG+1";
                playersSeatCycle[5].SeatPosition = "UTG+2";
                playersSeatCycle[6].SeatPosition = "MP1";
                playersSeatCycle[7].SeatPosition = "MP2";
                playersSeatCycle[8].SeatPosition = "MP3";
                playersSeatCycle[9].SeatPosition = "CO";
            }
            // Replaces the list object, so Players and NumberPlayers now reflect the pruned,
            // button-first order.
            _players = playersSeatCycle;

        }

        /// <summary>
        /// Any exception while building or adding the action is swallowed and the action is not
        /// recorded; the other Add...Action methods and AddPlayer behave the same way.
        /// </summary>
        public void AddRiverAction(Player p, Action a, string ammount)
        {
            try
            {
                _riverActions.Add(new PlayerAction(p, a, ammount));
            }
            catch
            {
            }
        }

        public void AddTurnAction(Player p, Action a, string ammount)
        {
            try
            {
                _turnActions.Add(new PlayerAction(p, a, ammount));
            }
            catch
            {
            }
        }

        public void AddFlopAction(Player p, Action a, string ammount)
        {
            try
            {
                _flopActions.Add(new PlayerAction(p, a, ammount));
            }
            catch
            {
            }
        }

        public void AddPreflopAction(Player p, Action a, string ammount)
        {
            try
            {
                _preflopActions.Add(new PlayerAction(p, a, ammount));
            }
            catch
            {
            }
        }

        /// <summary>
        /// Nothing checks for an existing player with the same name or seat, so adding one twice
        /// leaves two entries.
        /// </summary>
        public void AddPlayer(Player p)
        {
            try
            {
                _players.Add(p);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Appends rather than replaces, so calling it twice repeats the cards; a null list throws
        /// NullReferenceException from the foreach.
        /// </summary>
        public void AddHeroCards( List<Card> cards)
        {
            foreach (Card c in cards)
            {
                _heroCards.Add(c);
            }
        }

        public void AddFlopCards( List<Card> cards)
        {
            foreach (Card c in cards)
            {
                _flopCards.Add(c);
            }
        }

        /// <summary>
        /// Appends every given card, so the turn list is not limited to one card.
        /// </summary>
        public void AddTurnCard( List<Card> cards)
        {
            foreach (Card c in cards)
            {
                _turnCards.Add(c);
            }
        }

        /// <summary>
        /// Appends to the river list in the same way, with no limit on the card count.
        /// </summary>
        public void AddRiverCard(List<Card> cards)
        {
            foreach (Card c in cards)
            {
                _riverCards.Add(c);
            }
        }

        /// <summary>
        /// Returns the first player in the current list with that seat, or null; players removed by
        /// SetPlayerPositions are no longer found.
        /// </summary>
        public Player GetPlayerBySeatNumber( int seatNumber)
        {            
            foreach (Player p in _players)
            {
                if (p.SeatNumber == seatNumber)
                {
                    return p;
                }
            }
            return null;
        }

        /// <summary>
        /// For each current player, adds to WonAmmount every Returned action on all four streets
        /// whose player has the same Name. It adds to the existing value rather than resetting it,
        /// so a returned "$2.50" adds 2.50 on each call, and running it twice counts the return
        /// twice.
        /// </summary>
        public void recalculateWinnerAmmount()
        {
            foreach (Player p in this.Players)
            {

                foreach (PlayerAction pa in _preflopActions)
                {
                    if (p.Name == pa.Player.Name)
                    {
                        if (pa.Action == Action.Returned)
                        {
                            // Amounts are parsed with the same sign stripping and invariant
                            // culture as the pot properties; a malformed one throws and stops the
                            // loop partway, and the amounts already added stay in place.
                            p.WonAmmount += decimal.Parse(pa.Ammount.Replace("$", "").Replace("â‚¬", "").Replace("£", "").Replace("€", ""), CultureInfo.InvariantCulture);

                        }
                    }
                }

                foreach (PlayerAction pa in _flopActions)
                {
                    if (p.Name == pa.Player.Name)
                    {
                        if (pa.Action == Action.Returned)
                        {
                            p.WonAmmount += decimal.Parse(pa.Ammount.Replace("$", "").Replace("â‚¬", "").Replace("£", "").Replace("€", ""), CultureInfo.InvariantCulture);

                        }
                    }
                }

                foreach (PlayerAction pa in _turnActions)
                {
                    if (p.Name == pa.Player.Name)
                    {
                        if (pa.Action == Action.Returned)
                        {
                            p.WonAmmount += decimal.Parse(pa.Ammount.Replace("$", "").Replace("â‚¬", "").Replace("£", "").Replace("€", ""), CultureInfo.InvariantCulture);

                        }
                    }
                }

                foreach (PlayerAction pa in _riverActions)
                {
                    if (p.Name == pa.Player.Name)
                    {
                        if (pa.Action == Action.Returned)
                        {
                            p.WonAmmount += decimal.Parse(pa.Ammount.Replace("$", "").Replace("â‚¬", "").Replace("£", "").Replace("€", ""), CultureInfo.InvariantCulture);

                        }
                    }
                }
            }
        }
    }
}

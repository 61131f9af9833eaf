using System.Collections.Generic;

namespace HHConverter
{
    /// <summary>
    /// One seated player of a hand, with the cards shown at showdown and the money won.
    /// </summary>
    public class Player
    {
        string _name;
        int _seatNumber;
        string _seatPosition;
        string _stack;
        string _alias;
        bool _usePlayerName;
        bool _usePlayerAlias;
        List<Card> _cards;
        string _cardsDescription;
        decimal _wonAmmount;

        /// <summary>
        /// The stack is kept as the history writes it, without its currency sign.
        /// </summary>
        public Player(string name, int seatNumber, string stack)
        {
            _name = name;
            _seatNumber = seatNumber;
            _seatPosition = "";
            _stack = stack;
            _alias = "";
            _usePlayerName = false;
            _usePlayerAlias = false;
            _cards = new List<Card>();
            // Stays empty until a showdown sets it, so the results leave the player out.
            _cardsDescription = "";
            _wonAmmount = 0;
        }

        public string Name
        {
            get { return _name; }
        }

        public int SeatNumber
        {
            get { return _seatNumber; }
        }

        /// <summary>
        /// Given by Hand.SetPlayerPositions: Button, SB, BB, UTG and so on.
        /// </summary>
        public string SeatPosition
        {
            get { return _seatPosition; }
            set { _seatPosition = value; }
        }

        public string Stack
        {
            get { return _stack; }
        }

        public string Alias
        {
            get { return _alias; }
            set { _alias = value; }
        }

        public bool UsePlayerName
        {
            get { return _usePlayerName; }
            set { _usePlayerName = value; }
        }

        public bool UsePlayerAlias
        {
            get { return _usePlayerAlias; }
            set { _usePlayerAlias = value; }
        }

        /// <summary>
        /// How every post names the player: the alias when aliases are on and the player has one,
        /// else the real name when names are on, else the position.
        /// </summary>
        public string DisplayLabel
        {
            get
            {
                if (_usePlayerAlias && !string.IsNullOrEmpty(_alias)) return _alias;
                if (_usePlayerName) return _name;
                return _seatPosition;
            }
        }

        public List<Card> Cards
        {
            get { return _cards; }
            set { _cards = value; }
        }

        public string CardsDescription
        {
            get { return _cardsDescription; }
            set { _cardsDescription = value; }
        }

        public decimal WonAmmount
        {
            get { return _wonAmmount; }
            set { _wonAmmount = value; }
        }
    }
}

/*
 * Represents one playing card as a rank and a suit, and translates it between three encodings: a
 * 0–51 integer index (13-card suit blocks plus rank), a two-character text form such as "Th", and
 * display strings for hand-history output. Nothing outside the constructors assigns the two
 * private fields, so a card keeps its value after creation. Input that cannot be parsed is not
 * rejected; it is stored as the InValid enum values, which the string members render as an empty
 * piece and GetCardValue as 0.
 */
using System;
using System.Collections.Generic;

namespace HHConverter
{
    public class Card
    {
        /// <summary>
        /// Rank and suit, written only during construction (directly or through the out parameters
        /// of the parse helpers) and read by every other member.
        /// </summary>
        CardTypeEnum cardType;
        SuitTypeEnum suitType;

        /// <summary>
        /// Builds the compact form, rank then lowercase suit, with T for ten: the ten of hearts
        /// gives "Th". This is the same form the string constructor parses, so its output
        /// round-trips. An InValid rank or suit adds nothing, so a fully invalid card yields an
        /// empty string.
        /// </summary>
        public override string ToString()
        {
            try
            {
                string returnVal = "";

                switch (cardType)
                {
                    case CardTypeEnum.CardAce: returnVal = "A"; break;
                    case CardTypeEnum.CardTwo: returnVal = "2"; break;
                    case CardTypeEnum.CardThree: returnVal = "3"; break;
                    case CardTypeEnum.CardFour: returnVal = "4"; break;
                    case CardTypeEnum.CardFive: returnVal = "5"; break;
                    case CardTypeEnum.CardSix: returnVal = "6"; break;
                    case CardTypeEnum.CardSeven: returnVal = "7"; break;
                    case CardTypeEnum.CardEight: returnVal = "8"; break;
                    case CardTypeEnum.CardNine: returnVal = "9"; break;
                    case CardTypeEnum.CardTen: returnVal = "T"; break;
                    case CardTypeEnum.CardJack: returnVal = "J"; break;
                    case CardTypeEnum.CardQueen: returnVal = "Q"; break;
                    case CardTypeEnum.CardKing: returnVal = "K"; break;
                }

                switch (suitType)
                {
                    case SuitTypeEnum.Diamonds: returnVal += "d"; break;
                    case SuitTypeEnum.Clubs: returnVal += "c"; break;
                    case SuitTypeEnum.Hearts: returnVal += "h"; break;
                    case SuitTypeEnum.Spades: returnVal += "s"; break;
                }
                return returnVal;

            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Rank for display, writing ten as "10", so the result may be two characters long;
        /// CardTypeStringTinstead10 is the single-character variant. Unknown ranks give an empty
        /// string.
        /// </summary>
        public string CardTypeString
        {
            get
            {
                switch (cardType)
                {
                    case CardTypeEnum.CardAce: return "A";
                    case CardTypeEnum.CardTwo: return "2";
                    case CardTypeEnum.CardThree: return "3";
                    case CardTypeEnum.CardFour: return "4";
                    case CardTypeEnum.CardFive: return "5";
                    case CardTypeEnum.CardSix: return "6";
                    case CardTypeEnum.CardSeven: return "7";
                    case CardTypeEnum.CardEight: return "8";
                    case CardTypeEnum.CardNine: return "9";
                    case CardTypeEnum.CardTen: return "10";
                    case CardTypeEnum.CardJack: return "J";
                    case CardTypeEnum.CardQueen: return "Q";
                    case CardTypeEnum.CardKing: return "K";
                    default: return "";
                }
            }
        }

        /// <summary>
        /// Same mapping as the rank part of ToString; use it where each rank must be exactly one
        /// character.
        /// </summary>
        public string CardTypeStringTinstead10
        {
            get
            {
                switch (cardType)
                {
                    case CardTypeEnum.CardAce: return "A";
                    case CardTypeEnum.CardTwo: return "2";
                    case CardTypeEnum.CardThree: return "3";
                    case CardTypeEnum.CardFour: return "4";
                    case CardTypeEnum.CardFive: return "5";
                    case CardTypeEnum.CardSix: return "6";
                    case CardTypeEnum.CardSeven: return "7";
                    case CardTypeEnum.CardEight: return "8";
                    case CardTypeEnum.CardNine: return "9";
                    case CardTypeEnum.CardTen: return "T";
                    case CardTypeEnum.CardJack: return "J";
                    case CardTypeEnum.CardQueen: return "Q";
                    case CardTypeEnum.CardKing: return "K";
                    default: return "";
                }
            }
        }


        /// <summary>
        /// Suit as a colon-delimited code, e.g. hearts gives ":heart:"; InValid gives an empty
        /// string.
        /// </summary>
        public string SuitTypeTwoPlusTwo
        {
            get
            {
                switch (suitType)
                {
                    case SuitTypeEnum.Diamonds: return ":diamond:";
                    case SuitTypeEnum.Clubs: return ":club:";
                    case SuitTypeEnum.Hearts: return ":heart:";
                    case SuitTypeEnum.Spades: return ":spade:";
                    default: return "";
                }
            }
        }


        /// <summary>
        /// Suit as a BBCode-style [img] tag wrapping a per-suit image address. SuitTypeCardRunners,
        /// SuitTypePartTimePoker and SuitTypePokerXFactor return identical tags through their own
        /// switches, so an edit here does not carry over to them.
        /// </summary>
        public string SuitTypePocket5
        {
            get
            {
                switch (suitType)
                {
                    case SuitTypeEnum.Diamonds: return "[img]http://www.suitimages.example/handhistories/diamond.gif[/img]";
                    case SuitTypeEnum.Clubs: return "[img]http://www.suitimages.example/handhistories/club.gif[/img]";
                    case SuitTypeEnum.Hearts: return "[img]http://www.suitimages.example/handhistories/heart.gif[/img]";
                    case SuitTypeEnum.Spades: return "[img]http://www.suitimages.example/handhistories/spade.gif[/img]";
                    default: return "";
                }
            }
        }

        public string SuitTypeCardRunners
        {
            get
            {
                switch (suitType)
                {
                    case SuitTypeEnum.Diamonds: return "[img]http://www.suitimages.example/handhistories/diamond.gif[/img]";
                    case SuitTypeEnum.Clubs: return "[img]http://www.suitimages.example/handhistories/club.gif[/img]";
                    case SuitTypeEnum.Hearts: return "[img]http://www.suitimages.example/handhistories/heart.gif[/img]";
                    case SuitTypeEnum.Spades: return "[img]http://www.suitimages.example/handhistories/spade.gif[/img]";
                    default: return "";
                }
            }
        } 


        /// <summary>
        /// Plain suit letter, identical to the suit part of ToString and to GetSuitLetter.
        /// SuitTypeIntellipoker and SuitTypeBetThePot return the same letters through separate
        /// switches.
        /// </summary>
        public string SuitTypeFacebook
        {
            get
            {
                switch (suitType)
                {
                    case SuitTypeEnum.Diamonds: return "d";
                    case SuitTypeEnum.Clubs: return "c";
                    case SuitTypeEnum.Hearts: return "h";
                    case SuitTypeEnum.Spades: return "s";
                    default: return "";
                }
            }
        }

        public string SuitTypeIntellipoker
        {
            get
            {
                switch (suitType)
                {
                    case SuitTypeEnum.Diamonds: return "d";
                    case SuitTypeEnum.Clubs: return "c";
                    case SuitTypeEnum.Hearts: return "h";
                    case SuitTypeEnum.Spades: return "s";
                    default: return "";
                }
            }
        }

        public string SuitTypeBetThePot
        {
            get
            {
                switch (suitType)
                {
                    case SuitTypeEnum.Diamonds: return "d";
                    case SuitTypeEnum.Clubs: return "c";
                    case SuitTypeEnum.Hearts: return "h";
                    case SuitTypeEnum.Spades: return "s";
                    default: return "";
                }
            }
        }

        public string SuitTypePartTimePoker
        {
            get
            {
                switch (suitType)
                {
                    case SuitTypeEnum.Diamonds: return "[img]http://www.suitimages.example/handhistories/diamond.gif[/img]";
                    case SuitTypeEnum.Clubs: return "[img]http://www.suitimages.example/handhistories/club.gif[/img]";
                    case SuitTypeEnum.Hearts: return "[img]http://www.suitimages.example/handhistories/heart.gif[/img]";
                    case SuitTypeEnum.Spades: return "[img]http://www.suitimages.example/handhistories/spade.gif[/img]";
                    default: return "";
                }
            }
        }

        public string SuitTypePokerXFactor
        {
            get
            {
                switch (suitType)
                {
                    case SuitTypeEnum.Diamonds: return "[img]http://www.suitimages.example/handhistories/diamond.gif[/img]";
                    case SuitTypeEnum.Clubs: return "[img]http://www.suitimages.example/handhistories/club.gif[/img]";
                    case SuitTypeEnum.Hearts: return "[img]http://www.suitimages.example/handhistories/heart.gif[/img]";
                    case SuitTypeEnum.Spades: return "[img]http://www.suitimages.example/handhistories/spade.gif[/img]";
                    default: return "";
                }
            }
        }


        public SuitTypeEnum SuitType()
        {
            return suitType;
        }

        public CardTypeEnum CardType()
        {
            return cardType;
        }

        /// <summary>
        /// Decodes an integer index. The 13-wide block gives the suit (0–12 diamonds, 13–25 clubs,
        /// 26–38 hearts), and any other value takes the spades branch. The remainder mod 13 gives
        /// the rank. Example: 27 falls in 26–38, so the suit is hearts, and 27 % 13 = 1 selects the
        /// rank enum value numbered 1.
        /// </summary>
        public Card(int CardInt)
        {

            if (CardInt >= 0 && CardInt <= 12) suitType = SuitTypeEnum.Diamonds;
            else if (CardInt >= 13 && CardInt <= 25) suitType = SuitTypeEnum.Clubs;
            else if (CardInt >= 26 && CardInt <= 38) suitType = SuitTypeEnum.Hearts;
            else suitType = SuitTypeEnum.Spades;

            // The rank comes from the remainder alone, independent of the suit branch above;
            // GetCardInt combines the two the opposite way, as suit * 13 + rank.
            cardType = (CardTypeEnum)(CardInt % 13);

        }

        /// <summary>
        /// Parses the two-character form. The first character is the rank (2–9, T, J, Q, K, A,
        /// case-sensitive) and the second is the suit (d, c, h, s). Characters after the second are
        /// ignored. An unknown or missing character leaves that field InValid rather than throwing,
        /// because each helper catches the exception from Substring. Their bool results are not
        /// checked here.
        /// </summary>
        public Card(string CardString)
        {
            GetCardTypeFromString(CardString, out cardType);
            GetSuitTypeFromString(CardString, out suitType);

        }

        public Card(CardTypeEnum CardType, SuitTypeEnum SuitType) 
        {
            cardType = CardType;
            suitType = SuitType;
        }


        /// <summary>
        /// Reads only the second character. Returns true whenever that character exists, even if it
        /// matches no suit, in which case SuitType is InValid. Returns false only when Substring
        /// throws, i.e. for a null or too-short string.
        /// </summary>
        private bool GetSuitTypeFromString(string CardString, out SuitTypeEnum SuitType)
        {
            try
            {
                switch (CardString.Substring(1, 1))
                {
                    case "d": SuitType = SuitTypeEnum.Diamonds; break;
                    case "c": SuitType = SuitTypeEnum.Clubs; break;
                    case "h": SuitType = SuitTypeEnum.Hearts; break;
                    case "s": SuitType = SuitTypeEnum.Spades; break;
                    default: SuitType = SuitTypeEnum.InValid; break;
                }
                return true;
            }
            catch
            {
                SuitType = SuitTypeEnum.InValid;
                return false;
            }

        }


        /// <summary>
        /// Reads only the first character. As with the suit helper, true means a character was
        /// present, not that it was a known rank, so the out value must be inspected.
        /// </summary>
        private bool GetCardTypeFromString(string CardString, out CardTypeEnum CardType)
        {
            try
            {
                switch (CardString.Substring(0, 1))
                {
                    case "A": CardType = CardTypeEnum.CardAce; break;
                    case "2": CardType = CardTypeEnum.CardTwo; break;
                    case "3": CardType = CardTypeEnum.CardThree; break;
                    case "4": CardType = CardTypeEnum.CardFour; break;
                    case "5": CardType = CardTypeEnum.CardFive; break;
                    case "6": CardType = CardTypeEnum.CardSix; break;
                    case "7": CardType = CardTypeEnum.CardSeven; break;
                    case "8": CardType = CardTypeEnum.CardEight; break;
                    case "9": CardType = CardTypeEnum.CardNine; break;
                    case "T": CardType = CardTypeEnum.CardTen; break;
                    case "J": CardType = CardTypeEnum.CardJack; break;
                    case "Q": CardType = CardTypeEnum.CardQueen; break;
                    case "K": CardType = CardTypeEnum.CardKing; break;
                    default: CardType = CardTypeEnum.CardInValid; break;
                }
                return true;
            }
            catch
            {
                CardType = CardTypeEnum.CardInValid;
                return false;
            }

        }



        /// <summary>
        /// Packs the card back into an index as suit * 13 + rank, the inverse of the
        /// block-and-remainder split in the integer constructor. The result depends on the enums'
        /// numeric values, and unlike GetCardIntBase1 no InValid check is made.
        /// </summary>
        public int GetCardInt()
        {
            return (int)suitType * 13 + (int)cardType;
        }

        /// <summary>
        /// One-based variant of GetCardInt: an index of 27 becomes 28, and 0 is reserved for a card
        /// whose suit is InValid. An InValid rank alone does not trigger the 0.
        /// </summary>
        public int GetCardIntBase1()
        {
            if (suitType == SuitTypeEnum.InValid) return 0;

            return (int)suitType * 13 + (int)cardType+1;
        }

        /// <summary>
        /// Same letters as the suit part of ToString, written as an if chain; InValid returns an
        /// empty string.
        /// </summary>
        public string GetSuitLetter()
        {
            if (suitType == SuitTypeEnum.Clubs) return "c";
            else if (suitType == SuitTypeEnum.Diamonds) return "d";
            else if (suitType == SuitTypeEnum.Hearts) return "h";
            else if (suitType == SuitTypeEnum.Spades) return "s";
            else return "";
        }


        /// <summary>
        /// Numeric rank for comparisons: 2–10 by face value, J 11, Q 12, K 13. The ace counts 14
        /// when AceAsHighCard is true and 1 otherwise. An InValid rank gives 0.
        /// </summary>
        public int GetCardValue(bool AceAsHighCard)
        {
            int iValue;

            switch (cardType)
            {
                case CardTypeEnum.CardAce: 
                    if (AceAsHighCard)
                        iValue = 14;
                    else
                        iValue = 1;
                    break;
                case CardTypeEnum.CardTwo: iValue = 2; break;
                case CardTypeEnum.CardThree: iValue = 3; break;
                case CardTypeEnum.CardFour: iValue = 4; break;
                case CardTypeEnum.CardFive: iValue = 5; break;
                case CardTypeEnum.CardSix: iValue = 6; break;
                case CardTypeEnum.CardSeven: iValue = 7; break;
                case CardTypeEnum.CardEight: iValue = 8; break;
                case CardTypeEnum.CardNine: iValue = 9; break;
                case CardTypeEnum.CardTen: iValue = 10; break;
                case CardTypeEnum.CardJack: iValue = 11; break;
                case CardTypeEnum.CardQueen: iValue = 12; break;
                case CardTypeEnum.CardKing: iValue = 13; break;
                default: iValue = 0; break;
            }
            return iValue;
        }


        /// <summary>
        /// Both lists must stay in ascending ordinal order because IsValid searches them with
        /// BinarySearch. That is why the card list puts digits first and then the letters
        /// alphabetically (A, J, K, Q, T); an entry added out of order would make valid characters
        /// go unfound.
        /// </summary>
        static List<char> validSuits = new List<char>() { 'c', 'd', 'h', 's' };
        static List<char> validCards = new List<char>() { '2', '3', '4', '5', '6', '7', '8', '9', 'A', 'J', 'K', 'Q', 'T' };

        /// <summary>
        /// Checks the ToString format strictly: exactly two characters, a known rank first and a
        /// lowercase suit second, all case-sensitive. "Th" passes, while "th" and "10h" fail.
        /// Unlike the string constructor, extra characters make it fail, and a null argument throws
        /// on the Length access instead of returning false.
        /// </summary>
        public static bool IsValid(string CardString)
        {
            if (CardString.Length != 2)
                return false;

            if (validCards.BinarySearch(CardString[0]) < 0)
                return false;

            if (validSuits.BinarySearch(CardString[1]) < 0)
                return false;

            return true;
        }


    }
}

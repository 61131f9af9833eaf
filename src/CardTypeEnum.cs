namespace HHConverter
{
    /// <summary>
    /// The thirteen ranks numbered 0 to 12, as Card(int) reads them, then the invalid rank.
    /// </summary>
    public enum CardTypeEnum
    {
        CardAce,
        CardTwo,
        CardThree,
        CardFour,
        CardFive,
        CardSix,
        CardSeven,
        CardEight,
        CardNine,
        CardTen,
        CardJack,
        CardQueen,
        CardKing,
        CardInValid
    }
}

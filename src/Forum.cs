namespace HHConverter
{
    /// <summary>
    /// The forum a hand is converted for, one for each entry of the form's output format list.
    /// </summary>
    public enum Forum
    {
        None,
        TwoPlusTwo,
        Pocket5,
        Cardrunners,
        Face,
        Intellipoker,
        BetThePot,
        PartTime,
        PokerXFactor
    }
}

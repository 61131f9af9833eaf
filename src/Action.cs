namespace HHConverter
{
    /// <summary>
    /// What a player did. Returned is a bet that nobody called, given back to the one who made it.
    /// </summary>
    public enum Action
    {
        SmallBlind,
        BigBlind,
        Fold,
        Call,
        Check,
        Bet,
        Raise,
        AllIn,
        Returned
    }
}

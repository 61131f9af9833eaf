namespace HHConverter
{
    /// <summary>
    /// The suits in the block order of Card(int) and GetCardInt, then the invalid suit.
    /// </summary>
    public enum SuitTypeEnum
    {
        Diamonds,
        Clubs,
        Hearts,
        Spades,
        InValid
    }
}

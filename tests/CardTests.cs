/*
 * Checks how Card reads two-character text such as "Td", what it reports when the rank or the suit
 * is in the wrong case, and how a card number maps to a suit block.
 */
using Xunit;

namespace HHConverter.Tests
{
    public class CardTests
    {
        [Fact]
        public void ReadsRankThenSuitAndSpellsTenBothWays()
        {
            Card ten = new Card("Td");
            Assert.Equal(CardTypeEnum.CardTen, ten.CardType());
            Assert.Equal(SuitTypeEnum.Diamonds, ten.SuitType());
            Assert.Equal("10", ten.CardTypeString);
            Assert.Equal("T", ten.CardTypeStringTinstead10);
            Assert.Equal("Td", ten.ToString());
            // A rank other than ten is spelled the same both ways, here the ace with the heart
            // code.
            Assert.Equal("A:heart:", new Card("Ah").CardTypeString + new Card("Ah").SuitTypeTwoPlusTwo);
        }

        [Fact]
        public void BadTextGivesInvalidRankAndSuit()
        {
            // A lowercase rank is not read, yet the lowercase suit still is, so each half fails on
            // its own.
            Card bad = new Card("ah");
            Assert.Equal(CardTypeEnum.CardInValid, bad.CardType());
            Assert.Equal(SuitTypeEnum.Hearts, bad.SuitType());
            Assert.Equal(SuitTypeEnum.InValid, new Card("A").SuitType());
            Assert.Equal(SuitTypeEnum.InValid, new Card("AH").SuitType());
        }

        [Fact]
        public void IsValidWantsUppercaseRankAndLowercaseSuit()
        {
            Assert.True(Card.IsValid("Ts"));
            Assert.True(Card.IsValid("2c"));
            Assert.False(Card.IsValid("10s"));
            Assert.False(Card.IsValid("ts"));
            Assert.False(Card.IsValid("TS"));
            Assert.False(Card.IsValid("T"));
        }

        [Fact]
        public void CardIntFollowsTheSuitBlocks()
        {
            // With thirteen cards to a suit block, 27 falls in block 2 (27 / 13), the third suit,
            // Hearts; the base-1 number adds one.
            Card card = new Card(27);
            Assert.Equal(SuitTypeEnum.Hearts, card.SuitType());
            Assert.Equal(27, card.GetCardInt());
            Assert.Equal(28, card.GetCardIntBase1());
        }
    }
}

/*
 * Walks DisplayLabel through its three choices on one player.
 */
using Xunit;

namespace HHConverter.Tests
{
    public class PlayerTests
    {
        [Fact]
        public void DisplayLabelIsPositionNameOrAlias()
        {
            Player player = new Player("riverrat_09", 2, "52.15");
            player.SeatPosition = "Button";
            Assert.Equal("Button", player.DisplayLabel);

            player.UsePlayerName = true;
            Assert.Equal("riverrat_09", player.DisplayLabel);

            // Aliases are on but no alias is set yet, so the real name still wins, since names are
            // on too.
            player.UsePlayerAlias = true;
            Assert.Equal("riverrat_09", player.DisplayLabel);
            player.Alias = "Rat";
            Assert.Equal("Rat", player.DisplayLabel);
        }
    }
}

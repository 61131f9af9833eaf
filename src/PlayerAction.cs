namespace HHConverter
{
    /// <summary>
    /// One action of a street. The amount is the money the action put into the pot, written
    /// without a currency sign; a returned bet is negative.
    /// </summary>
    public class PlayerAction
    {
        Player _player;
        Action _action;
        string _ammount;

        public PlayerAction(Player player, Action action, string ammount)
        {
            _player = player;
            _action = action;
            _ammount = ammount;
        }

        public Player Player
        {
            get { return _player; }
        }

        public Action Action
        {
            get { return _action; }
        }

        public string Ammount
        {
            get { return _ammount; }
        }
    }
}

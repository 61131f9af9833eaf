/*
 * Holds the options a conversion reads: whether to use real player names, show results, apply
 * player aliases and hide the hero, plus the alias list. Every flag starts false and the alias
 * list starts empty.
 */
using System.Collections.Generic;

namespace HHConverter
{
    public class ConvertSettings
    {

        private bool _useRealPlayerNames;
        private bool _showResults;
        private bool _usePlayerAliases;
        private List<Alias> _playerAliases;
        private bool _hideHero;

        public ConvertSettings()
        {
            _useRealPlayerNames = false;
            _showResults = false;
            _usePlayerAliases = false;
            _playerAliases = new List<Alias>();
            _hideHero = false;
        }
        

        public bool UseRealPlayerNames
        {
            get { return _useRealPlayerNames; }
            set { _useRealPlayerNames = value; }
        }

        public bool ShowResults
        {
            get { return _showResults; }
            set { _showResults = value; }
        }

        public bool UsePlayerAliases
        {
            get { return _usePlayerAliases; }
            set { _usePlayerAliases = value; }
        }

        /// <summary>
        /// The getter hands out the stored list itself, so callers that add aliases change these
        /// settings directly; the setter replaces the reference without copying it.
        /// </summary>
        public List<Alias> PlayerAliases
        {
            get { return _playerAliases; }
            set { _playerAliases = value; }
        }

        public bool HideHero
        {
            get { return _hideHero; }
            set { _hideHero = value; }
        }
    }
}

/*
 * Holds one player's name, an alias for it and an edit flag, and each setter stores its value
 * before raising PropertyChanged with that property's name so bound controls can refresh.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace HHConverter
{
    public class Alias : INotifyPropertyChanged
    {
        private bool _editEnabled;
        private string _playerName;
        private string _playerAlias;

        public event PropertyChangedEventHandler PropertyChanged;


        public Alias()
        {


        }

        /// <summary>
        /// Unlike the parameterless constructor, which leaves both strings null and the flag false,
        /// this one enables editing; it writes the fields directly, so it raises no
        /// PropertyChanged.
        /// </summary>
        public Alias(string name, string alias)
        {
            _playerName = name;
            _playerAlias = alias;
            _editEnabled = true;
        }

        public bool EditEnabled
        {
            get { return _editEnabled; }
            set 
            {
                _editEnabled = value;
                NotifyPropertyChanged("EditEnabled"); 
            }
        }

        public string PlayerName
        {
            get { return _playerName; }
            set 
            {
                _playerName = value;
                NotifyPropertyChanged("PlayerName"); 
            }
        }

        public string PlayerAlias
        {
            get { return _playerAlias; }
            set 
            { 
                _playerAlias = value;
                NotifyPropertyChanged("PlayerAlias"); 
            }
        }

        private void NotifyPropertyChanged(string name)
        {
            // While no handler is attached, nothing is raised.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
    }
}

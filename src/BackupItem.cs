/*
 * One row of the backup list: a display name and a file path, plus an optional callback that runs
 * when the item is selected.
 */
namespace IxvoDex
{
    public class BackupItem
    {
        public delegate void Select();

        private readonly bool _withDelegat;

        public BackupItem(string name, string path, Select select)
        {
            _withDelegat = true;
            SelectThisItem = select;
            Name = name;
            Path = path;
        }

        public BackupItem(string name, string path, bool isSelected)
        {
            Name = name;
            Path = path;
            IsSelected = isSelected;
        }

        public string Name
        {
            get;
            set;
        }

        public string Path
        {
            get;
            set;
        }

        private bool _isSelect;

        /// <summary>
        /// Only items built with the Select constructor run the callback, and only when the value
        /// set is true. The callback runs before the flag is stored, while items from the bool
        /// constructor just store it.
        /// </summary>
        public bool IsSelected
        {
            get
            {
                return _isSelect;
            }
            set
            {
                if (_withDelegat)
                {
                    if (value)
                        SelectThisItem();
                }

                _isSelect = value;
            }
        }

        private readonly Select SelectThisItem;
    }
}

using DevExpress.XtraGrid;

namespace IS.GTNExpert.Client.VisualComponents
{
    /// <summary>
    /// Таблица, которой можно задать набор данных (список или представление списка) через DataCollection.
    /// </summary>
    public class GridControlEx : GridControl
    {
        private object _dataCollection;

        public object DataCollection
        {
            get
            {
                return _dataCollection;
            }
            set
            {
                _dataCollection = value;
                if (value != null)
                {
                    DataSource = value;
                }
            }
        }
    }
}

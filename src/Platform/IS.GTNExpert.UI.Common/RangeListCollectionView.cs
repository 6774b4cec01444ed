using System.Collections;
using System.Windows.Forms;

namespace IS.GTNExpert.UI.Common
{
    /// <summary>
    /// Список для привязки к таблице; CurrentItem - строка, выбранная в таблице.
    /// </summary>
    public class RangeListCollectionView : BindingSource
    {
        public RangeListCollectionView(IList list)
            : base(list, null)
        {
        }

        public object CurrentItem
        {
            get
            {
                return Current;
            }
        }
    }
}

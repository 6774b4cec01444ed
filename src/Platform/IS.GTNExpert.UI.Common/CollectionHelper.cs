using System.Collections.Generic;

namespace IS.GTNExpert.UI.Common
{
    public static class CollectionHelper
    {
        /// <summary>
        /// Заменяет содержимое списка view на items, не меняя сам список; currentItem, если задан и
        /// есть в новом списке, становится текущим.
        /// </summary>
        public static void Refresh<T>(RangeListCollectionView view, IEnumerable<T> items, object currentItem)
        {
            view.RaiseListChangedEvents = false;
            view.Clear();
            foreach (var item in items)
            {
                view.Add(item);
            }
            view.RaiseListChangedEvents = true;
            view.ResetBindings(false);
            if (currentItem != null && view.IndexOf(currentItem) >= 0)
            {
                view.Position = view.IndexOf(currentItem);
            }
        }
    }
}

using System.Collections.Generic;

namespace Util
{
    public static class ListExtensions
    {
        /// <summary>Adds the item unless an equal one is in the list already.</summary>
        public static void AddUnique<T>(this List<T> list, T item)
        {
            if (!list.Contains(item)) list.Add(item);
        }
    }
}

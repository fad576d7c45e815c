/*
 * Compares two lists by count and membership and ignores order; duplicates aren't counted, so [a,
 * a, b] and [a, b, b] compare equal.
 */
using System.Collections.Generic;

namespace Tallaza.Core
{
    public static class Computing
    {
        /// <summary>
        /// Проверка на равенство списков
        /// </summary>
        public static bool IsListEquals<T>(List<T> list1, List<T> list2)
        {
            if (list1.Count != list2.Count)
            {
                return false;
            }

            bool return_value = true;

            // Contains scans list2 linearly using Equals, so each item costs a full pass.
            foreach (T item in list1)
            {
                if (!list2.Contains(item))
                {
                    return_value = false;
                }
            }

            return return_value;
        }
    }
}

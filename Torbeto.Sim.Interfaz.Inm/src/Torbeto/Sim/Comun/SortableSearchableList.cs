/*
 * Adds sorting and searching by any property to a data-bound list. ApplySortCore reorders the
 * wrapped items in place, records the sort state that the overridden properties report, and raises
 * a Reset event so bound grids redraw. FindCore searches the items in their current order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Torbeto.Sim.Comun
{
    /// <summary>
    /// A binding list that a grid can sort by any column and search by any property.
    /// </summary>
    public class SortableSearchableList<T> : BindingList<T>
    {
        private bool m_isSorted;
        private PropertyDescriptor m_sortProperty;
        private ListSortDirection m_sortDirection;

        public SortableSearchableList()
        {
        }

        /// <summary>
        /// The items are copied into a new List&lt;T&gt; because ApplySortCore casts Items to
        /// List&lt;T&gt;. Wrapping an array or another IList&lt;T&gt; directly would make that cast
        /// fail.
        /// </summary>
        public SortableSearchableList(IList<T> list)
            : base(new List<T>(list))
        {
        }

        protected override bool SupportsSortingCore { get { return true; } }
        protected override bool SupportsSearchingCore { get { return true; } }
        protected override bool IsSortedCore { get { return m_isSorted; } }
        protected override PropertyDescriptor SortPropertyCore { get { return m_sortProperty; } }
        protected override ListSortDirection SortDirectionCore { get { return m_sortDirection; } }

        protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
        {
            List<T> items = (List<T>)Items;
            items.Sort(delegate(T x, T y)
            {
                // Compares the raw property values with the default comparer, so the values must
                // be mutually comparable. A null value sorts before any non-null value.
                int result = Comparer<object>.Default.Compare(prop.GetValue(x), prop.GetValue(y));
                // Descending order negates the ascending result. For example, comparing 3 with 5
                // gives a negative result, which becomes positive, so 5 comes first.
                return direction == ListSortDirection.Ascending ? result : -result;
            });
            m_sortProperty = prop;
            m_sortDirection = direction;
            m_isSorted = true;
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        /// <summary>
        /// Clears only the sort flags. The items stay in their last sorted order and no change
        /// event is raised.
        /// </summary>
        protected override void RemoveSortCore()
        {
            m_isSorted = false;
            m_sortProperty = null;
        }

        /// <summary>
        /// Runs a linear scan with object.Equals and returns the index of the first match, or -1
        /// when nothing matches or the list is empty.
        /// </summary>
        protected override int FindCore(PropertyDescriptor prop, object key)
        {
            for (int i = 0; i < Count; i++)
            {
                if (Equals(prop.GetValue(this[i]), key))
                    return i;
            }
            return -1;
        }
    }
}

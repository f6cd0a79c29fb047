/*
 * Compares objects of T by one or more public properties named at runtime, reading their values
 * through reflection. Compare starts at level 0 of the SortClass list. CheckSort then moves to the
 * next level whenever the current level ties, so each level acts as a tiebreaker for the one
 * before it.
 */
using System;
using System.Collections.Generic;

namespace Torbeto.Sim.Comun
{
    public class MemberComparer<T> : Comparer<T>
    {
        /// <summary>
        /// The list passed to the list constructor is kept as given, so later changes to it affect
        /// how this comparer sorts.
        /// </summary>
        private List<SortClass> _sortClasses;
        public List<SortClass> SortClasses
        {
            get
            {
                return _sortClasses;
            }
        }

        public MemberComparer()
        {
            _sortClasses = new List<SortClass>();
        }

        public MemberComparer(List<SortClass> SortClasses)
        {
            _sortClasses = SortClasses;
        }

        public MemberComparer(string SortColumn, SortDirection SortDirection)
        {
            _sortClasses = new List<SortClass>();
            _sortClasses.Add(new SortClass(SortColumn, SortDirection));
        }

        /// <summary>
        /// An empty list makes every pair equal, which leaves their relative order up to the sort
        /// algorithm.
        /// </summary>
        public override int Compare(T x, T y)
        {
            if (SortClasses.Count == 0)
            {
                return 0;
            }

            return CheckSort(0, x, y);
        }

        private int CheckSort(int SortLevel, T MyObject1, T MyObject2)
        {
            int iReturnValue = 0;
            // Recursion stops once SortLevel passes the last entry, and in that case the method
            // returns 0.
            if (SortClasses.Count - 1 >= SortLevel)
            {
                // The property is looked up on each object's runtime type. A name that does not
                // match a property makes GetProperty return null, and GetValue then throws.
                object MemberObject1 = MyObject1.GetType().GetProperty(SortClasses[SortLevel].SortColumn).GetValue(MyObject1, null);
                object MemberObject2 = MyObject2.GetType().GetProperty(SortClasses[SortLevel].SortColumn).GetValue(MyObject2, null);
                // If either value is null, neither branch runs, the level counts as a tie, and the
                // next level decides. A non-null value must implement IComparable, or the cast
                // throws.
                if (SortClasses[SortLevel].SortDirection == SortDirection.Ascending && MemberObject1 != null && MemberObject2 != null)
                {
                    iReturnValue = ((IComparable)MemberObject1).CompareTo(MemberObject2);
                }
                else if (MemberObject1 != null && MemberObject2 != null)
                {
                    // Any direction other than Ascending swaps the operands. Example: with levels
                    // Name ascending and Age descending, x(Ana, 30) and y(Ana, 25) tie on Name,
                    // then 25.CompareTo(30) is negative, so x sorts first.
                    iReturnValue = ((IComparable)MemberObject2).CompareTo(MemberObject1);
                }

                if (iReturnValue == 0)
                {
                    iReturnValue = CheckSort((SortLevel + 1), MyObject1, MyObject2);
                }
            }

            return iReturnValue;
        }
    }

    /// <summary>
    /// Each instance is one sort level: a property name and its direction.
    /// </summary>
    public class SortClass
    {
        private string _sortColumn;
        private SortDirection _sortDirection;

        public SortClass(string SortColumn, SortDirection SortDirection)
        {
            (this).SortColumn = SortColumn;
            (this).SortDirection = SortDirection;
        }

        public string SortColumn
        {
            get
            {
                return _sortColumn;
            }
            set
            {
                _sortColumn = value;
            }
        }

        public SortDirection SortDirection
        {
            get
            {
                return _sortDirection;
            }
            set
            {
                _sortDirection = value;
            }
        }
    }
}

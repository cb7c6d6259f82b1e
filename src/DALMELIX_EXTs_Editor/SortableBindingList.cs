using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace DALMELIX_EXTs_Editor
{
    /// <summary>
    /// BindingList over the given list that the grid sorts by a click on a column header. Values
    /// that cannot be compared, such as the icons, leave the order as it is.
    /// </summary>
    public class SortableBindingList<T> : BindingList<T>
    {
        bool sorted;
        PropertyDescriptor sort_property;
        ListSortDirection sort_direction;

        public SortableBindingList(List<T> list) : base(list)
        {
        }

        protected override bool SupportsSortingCore => true;
        protected override bool IsSortedCore => sorted;
        protected override PropertyDescriptor SortPropertyCore => sort_property;
        protected override ListSortDirection SortDirectionCore => sort_direction;

        protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
        {
            sort_property = prop;
            sort_direction = direction;
            sorted = true;
            if (!typeof(IComparable).IsAssignableFrom(prop.PropertyType))
            {
                return;
            }
            var items = (List<T>)Items;
            var ordered = direction == ListSortDirection.Ascending
                ? items.OrderBy(x => prop.GetValue(x)).ToList()
                : items.OrderByDescending(x => prop.GetValue(x)).ToList();
            items.Clear();
            items.AddRange(ordered);
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }
    }
}

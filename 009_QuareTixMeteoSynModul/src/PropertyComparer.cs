/*
 * Compares two objects by the value of one property read through a PropertyDescriptor. It uses
 * Comparer<P>.Default for that property's type P, found by reflection at runtime, and multiplies
 * by a sign to set the direction.
 */
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;


namespace QuareTix.MeteoSynModul
{
    public class PropertyComparer<T> : IComparer<T>
    {
        IComparer comparer;
        private PropertyDescriptor propertyDescriptor;
        /// <summary>
        /// Set to 1 for ascending and -1 for descending.
        /// </summary>
        private int reverse;

        public PropertyComparer(PropertyDescriptor property, ListSortDirection direction)
        {
            propertyDescriptor = property;
            var comparerForPropertyType = typeof(Comparer<>).MakeGenericType(property.PropertyType);
            // Reads the static Default property of the closed Comparer<P>; an int property, for
            // example, gets Comparer<int>.Default, used through the non-generic IComparer on boxed
            // values.
            comparer = (IComparer)comparerForPropertyType.InvokeMember("Default", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.GetProperty, null, null, null);
            SetListSortDirection(direction);
        }



        #region IComparer<T> Members

        public int Compare(T x, T y)
        {
            // Comparing 3 with 5 descending: the comparer returns a negative number, multiplying
            // by -1 makes it positive, and so 5 sorts before 3.
            return reverse * comparer.Compare(propertyDescriptor.GetValue(x), propertyDescriptor.GetValue(y));
        }

        #endregion

        private void SetPropertyDescriptor(PropertyDescriptor descriptor)
        {
            propertyDescriptor = descriptor;
            comparer = (IComparer)typeof(Comparer<>).MakeGenericType(descriptor.PropertyType).InvokeMember("Default", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.GetProperty, null, null, null);
        }

        private void SetListSortDirection(ListSortDirection direction)
        {
            reverse = direction == ListSortDirection.Ascending ? 1 : -1;
        }

        /// <summary>
        /// Lets one instance be reused for another column; both values are replaced together.
        /// </summary>
        public void SetPropertyAndDirection(PropertyDescriptor descriptor, ListSortDirection direction)
        {
            SetPropertyDescriptor(descriptor);
            SetListSortDirection(direction);
        }
    }

   

}

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace TORVODEX.Shared.Comparers
{
    /// <summary>
    /// Orders items by the value of one property, ascending or descending. With numericCompare the
    /// values are compared as numbers (for instance numbers held in strings), otherwise by their
    /// own ordering, or as text when they have none. Null values come first.
    /// </summary>
    public class PropertyComparer<T> : IComparer<T>
    {
        private readonly PropertyDescriptor _property;
        private readonly ListSortDirection _direction;
        private readonly bool _numericCompare;

        public PropertyComparer(PropertyDescriptor property, ListSortDirection direction, bool numericCompare)
        {
            _property = property;
            _direction = direction;
            _numericCompare = numericCompare;
        }

        public int Compare(T x, T y)
        {
            object xValue = x == null ? null : _property.GetValue(x);
            object yValue = y == null ? null : _property.GetValue(y);
            int result = CompareValues(xValue, yValue);

            return _direction == ListSortDirection.Ascending ? result : -result;
        }

        private int CompareValues(object xValue, object yValue)
        {
            if (xValue == null || yValue == null)
            {
                return (xValue == null ? 0 : 1) - (yValue == null ? 0 : 1);
            }

            if (_numericCompare)
            {
                double xNumber, yNumber;
                bool isXNumber = double.TryParse(xValue.ToString(), out xNumber);
                bool isYNumber = double.TryParse(yValue.ToString(), out yNumber);

                if (isXNumber && isYNumber)
                {
                    return xNumber.CompareTo(yNumber);
                }
                if (isXNumber != isYNumber)
                {
                    return isXNumber ? -1 : 1;
                }
            }

            if (xValue is IComparable && xValue.GetType() == yValue.GetType())
            {
                return ((IComparable)xValue).CompareTo(yValue);
            }

            return string.Compare(xValue.ToString(), yValue.ToString(), StringComparison.CurrentCulture);
        }
    }
}

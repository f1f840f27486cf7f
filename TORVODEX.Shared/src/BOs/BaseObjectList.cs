using TORVODEX.Shared.Comparers;
using TORVODEX.Shared.DTOs;
using TORVODEX.Shared.Helpers;
using NLog;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;

namespace TORVODEX.Shared.BOs
{
    [Serializable]
    public abstract class BaseObjectList<T> : BindingList<T>, IBindingListView
    {
        bool _isSorted;
        [NonSerialized]
        private PropertyDescriptor _sortProperty;
        ListSortDirection _sortDirection;
        bool _isFiltered;
        bool _allowSorting = true;
        List<T> _originalList = new List<T>();
        string _filterString = string.Empty;

        [XmlIgnore]
        [XmlElement(typeof(DynamicData))]
        public dynamic CustomData { get; set; } = new DynamicData();

        public BaseObjectList(){}

        public BaseObjectList(List<T> list) : base(list){ }

        protected override bool SupportsSearchingCore {  get { return true; }  }

        public bool AllowSorting
        {
            get { return _allowSorting; }
            set { _allowSorting = value; }
        }
        protected override bool SupportsSortingCore{ get { return _allowSorting; } }

        protected override bool IsSortedCore { get { return _isSorted; } }

        protected override PropertyDescriptor SortPropertyCore { get { return _sortProperty; } }

        protected override ListSortDirection SortDirectionCore { get { return _sortDirection; } }

        /// <summary>
        /// Provides public access to sorting 
        /// </summary>
        /// <param name="property">property name</param>
        /// <param name="direction">ascending or descending</param>
        /// <param name="numericCompare">perform numeric comparisons</param>
        public void Sort(string property, ListSortDirection direction, bool numericCompare=false)
        {
            PropertyDescriptor p = TypeDescriptor.GetProperties(typeof(T)).Find(property,true);
            if(p != null)
            {
                ApplySortCore(p, direction, numericCompare);
            }
        }
        protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
        {
            ApplySortCore(prop, direction, false);
            
        }
        protected void ApplySortCore(PropertyDescriptor property, ListSortDirection direction, bool numericCompare)
        {
            if (_originalList.Count == 0)
                _originalList.AddRange(this);

            List<T> itemsAsList = Items as List<T>;
            if (itemsAsList != null)
            {
                PropertyComparer<T> p = new PropertyComparer<T>(property, direction, numericCompare);
                itemsAsList.Sort(p);
                _isSorted = true;
            }
            else
                _isSorted = false;
            _sortProperty = property;
            _sortDirection = direction;
            OnListChanged(new ListChangedEventArgs(System.ComponentModel.ListChangedType.Reset, -1));
        }
        protected override void RemoveSortCore()
        {
            if (!_isSorted)
                return;
            Clear();
            foreach (T t in _originalList)
                Add(t);
            if (_isFiltered)
                UpdateFilter();
            else
                _originalList.Clear();
            _sortProperty = null;
            _isSorted = false;
            OnListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemMoved, -1));
        }
        protected override void InsertItem(int index, T item)
        {
            // While sorted or filtered, the unsorted, unfiltered list that RemoveSort and RemoveFilter rebuild from gets the item too
            if ((_isSorted || _isFiltered) && !_originalList.Contains(item))
                _originalList.Add(item);
            base.InsertItem(index, item);
        }
        protected override void RemoveItem(int index)
        {
            if (_isSorted || _isFiltered)
                _originalList.Remove(this[index]);
            base.RemoveItem(index);
        }
        protected bool AllowNew
        {
            get { return !_isSorted; }
        }
        protected bool AllowRemove
        {
            get { return !_isSorted; }
        }

        #region IBindingListView Members

        public bool SupportsFiltering
        {
            get { return true; }
        }

        public string Filter
        {
            get { return _filterString; }
            set
            {
                _filterString = value;
                _isFiltered = true;
                UpdateFilter();
            }
        }

        public ListSortDescriptionCollection SortDescriptions
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }

        public bool SupportsAdvancedSorting
        {
            get { return false; }
        }

        #endregion

        protected override int FindCore(PropertyDescriptor property, object key)
        {
            if (property == null)
                return -1;
            List<T> ar = Items as List<T>;
            foreach (T t in ar)
            {
                string value = Convert.ToString(property.GetValue(t));
                if (Convert.ToString(key).Trim() == value)
                    return IndexOf(t);
            }
            return -1;
        }

        #region IBindingListView Members
        public void RemoveFilter()
        {
            if (!_isFiltered)
                return;
            _filterString = null;
            _isFiltered = false;
            _isSorted = false;
            _sortProperty = null;

            this.Clear();
            foreach (T t in _originalList)
                Add(t);
            _originalList.Clear();
         
        }

        protected virtual void UpdateFilter()
        {
            int pos = _filterString.IndexOf("=");
            string prop = _filterString.Substring(0, pos).Trim();
            string filterValue = _filterString.Substring(pos + 1, _filterString.Length - pos - 1).Trim(); // Here is the filter example::: "Name= 'a' ";
                                                                                 //So from this we get property which is Name, and filter value of 'a'. So it strip the string from where the = sign is till the end of string.
            filterValue = filterValue.Substring(1, filterValue.Length - 2);
            PropertyDescriptor property0 = TypeDescriptor.GetProperties(typeof(T))[prop]; //Gets the type of the property that we are interested to filter.

            if (_originalList.Count == 0)
                _originalList.AddRange(this);

            // Use the unfiltered data to filter all the time
            List<T> listToFilter = new List<T>(_originalList);

            // Clear the items of this list
            this.Clear();

            foreach (T t in listToFilter)
            {
                object value = property0.GetValue(t);
                try
                {
                    if (value is DateTime) // If the filter value is a valid date
                    {   
                        if (filterValue.ParseDate().HasValue) // we can not compare dates by strings
                        {
                            if (Convert.ToDateTime(filterValue).CompareTo(value) != 0)
                                continue;
                            else
                                Add(t);
                            continue;
                        }
                    }
                    if (String.Equals(value.ToString(),  filterValue, StringComparison.OrdinalIgnoreCase)) // If we know it is not a date - compare as is
                    {
                        Add(t);
                    }
                }catch (Exception) { }// ignore errors.
            }
        }

        public void ApplySort(ListSortDescriptionCollection sorts)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Loads list from file.
        /// </summary>
        /// <param name="filename">name of file whose content needs to be loaded to this list</param>
        public void Load(string filename)
        {
            this.ClearItems();
            if (File.Exists(filename))
            {
                BinaryFormatter formatter = new BinaryFormatter();
                using (FileStream filestream = new FileStream(filename, FileMode.Open))
                {
                    ((List<T>)Items).AddRange((List<T>)formatter.Deserialize(filestream));
                }
            }
            OnListChanged(new ListChangedEventArgs(System.ComponentModel.ListChangedType.Reset, -1));
        }

        /// <summary>
        /// Saves list to file.
        /// </summary>
        /// <param name="filename">name of file that contain list contents</param>
        public void Save(string filename)
        {
            BinaryFormatter formatter = new BinaryFormatter();
            using (FileStream filestream = new FileStream(filename, FileMode.Create))
            {
                formatter.Serialize(filestream,(List<T>) Items);
            }
        }

        /// <summary>
        /// Adds a collection list to the end of this list.
        /// </summary>
        /// <param name="collection">Collection of items</param>
        public void AddRange(Collection<T> collection)
        {
            ((List<T>)Items).AddRange(collection);
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        /// <summary>
        /// Adds a collection list to the end of this list.
        /// </summary>
        /// <param name="list">List of items</param>
        public void AddRange(List<T> list)
        {
            ((List<T>)Items).AddRange(list);
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        #endregion
    }
}

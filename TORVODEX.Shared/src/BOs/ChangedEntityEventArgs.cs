/*
 * Defines two serializable generic event-argument classes. One reports a changed entity and
 * whether it was deleted. The other carries a selection of entities as a single value of type T.
 */
using System;

namespace TORVODEX.Shared.BOs
{
    [Serializable]
    public class ChangedEntityEventArgs<T> : EventArgs
    {
        private T _entity;
        private bool _isDeleted;

        /// <summary>
        /// isDeleted defaults to false, so leaving it out reports the entity as not deleted.
        /// </summary>
        public ChangedEntityEventArgs(T entity, bool isDeleted = false)
        {
            _entity = entity;
            _isDeleted = isDeleted;
        }

        public T NewEntity
        {
            get { return _entity; }
        }

        public bool IsDeleted
        {
            get { return _isDeleted; }
        }
    }

    [Serializable]
    public class SelectedEntitiesEventArgs<T> : EventArgs
    {
        private T _selectedEntities;

        public SelectedEntitiesEventArgs(T selectedEntities)
        {
            _selectedEntities = selectedEntities;
        }

        public T SelectedEntities
        {
            get { return _selectedEntities; }
        }
    }

}

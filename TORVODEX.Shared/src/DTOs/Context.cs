using System;

namespace TORVODEX.Shared.DTOs
{
    /// <summary>
    /// The values one process (or one thread) carries around, such as the user, culture or database,
    /// reached through <see cref="Managers.ContextManager"/>. Members are set and read through
    /// <see cref="Dynamic"/>, by name or by a PropertyKey member of the same name; unset ones read
    /// as null.
    /// </summary>
    [Serializable]
    public class Context
    {
        private readonly DynamicData dynamicData = new DynamicData();

        public dynamic Dynamic
        {
            get { return dynamicData; }
        }
    }
}

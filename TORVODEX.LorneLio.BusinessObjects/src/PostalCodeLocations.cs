/*
 * List of PostalCodeLocation objects; AddPostalCodeLocation passes each item straight to the base
 * Add with no checks of its own.
 */
namespace TORVODEX.LorneLio.BusinessObjects
{
    using Shared.BOs;
    using System;


    [Serializable]
    public class PostalCodeLocations : BaseObjectList<PostalCodeLocation>
    {
        public PostalCodeLocations()
            : base()
        {
        }

        /// <summary>
        /// Add to the collection, using the PostalCodeLocation
        /// </summary>
        public void AddPostalCodeLocation(PostalCodeLocation postalCodeLocation)
        {
            base.Add(postalCodeLocation);
        }
    }
}

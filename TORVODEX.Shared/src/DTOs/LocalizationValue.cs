/*
 * Holds one text for one culture, exchanged under the contract name LocalizationValueDTO, and a
 * list of such texts exchanged as LocalizationValueListDTO.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TORVODEX.Shared.DTOs
{
    [DataContract(Name = "LocalizationValueDTO")]
    public class LocalizationValue : BaseDTO
    {
        [DataMember]
        public string Culture { get; set; }
        [DataMember]
        public string Text { get; set; }
    }

    [CollectionDataContract(Name = "LocalizationValueListDTO")]
    public class LocalizationValues : List<LocalizationValue>
    { }
}

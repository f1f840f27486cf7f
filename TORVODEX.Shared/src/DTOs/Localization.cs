/*
 * Defines the localization contract, serialized as LocalizationDTO, which pairs a translation key
 * with its values, and its list form LocalizationListDTO.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TORVODEX.Shared.DTOs
{
    [DataContract(Name = "LocalizationDTO")]
    public class Localization : BaseDTO
    {
        [DataMember]
        public string TranslationKey { get; set; }
        [DataMember]
        public LocalizationValues LocalizationValues { get; set; }
    }

    [CollectionDataContract(Name = "LocalizationListDTO")]
    public class Localizations : List<Localization>
    { }
}

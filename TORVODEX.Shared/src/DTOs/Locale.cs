/*
 * Defines the locale contract, serialized as LocaleDTO with no members beyond BaseDTO's, and its
 * list form LocaleListDTO.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TORVODEX.Shared.DTOs
{
    [DataContract(Name = "LocaleDTO")]
    public class Locale : BaseDTO
    { }

    [CollectionDataContract(Name = "LocaleListDTO")]
    public class Locales : List<Locale>
    { }
}

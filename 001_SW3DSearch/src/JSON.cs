using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Collections.Generic;

namespace SW3DSearch
{
    /// <summary>
    /// Field names come from DataMember names, so the JSON keys, not the property names, must match
    /// the service.
    /// </summary>
    [DataContract]
    class FWSOutputResult
    {
        [DataMember(Name = "sort")]
        public FWSOResultSort FWSORSort { get; set; }

        [DataMember(Name = "attributes")]
        public List<FWSOResultAttribute> FWSORAttributes { get; set; }

    }

    [DataContract]
    class FWSOResultSort
    {
        [DataMember(Name = "sortValue")]
        public int SortValue { get; set; }

        [DataMember(Name = "sortType")]
        public string SortType { get; set; }
    }
}

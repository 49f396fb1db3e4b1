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
    /// <summary>
    /// One attribute of a fetched object, such as "ds6w:kind" or "resourceid", and its value.
    /// </summary>
    [DataContract]
    class FWSOResultAttribute
    {
        [DataMember(Name = "name")]
        public string Name { get; set; }

        [DataMember(Name = "value")]
        public string Value { get; set; }
    }

    /// <summary>
    /// Reply of the fetch service: one result per physical id asked for.
    /// </summary>
    [DataContract]
    class FetchWebServiceOutput
    {
        [DataMember(Name = "results")]
        public List<FWSOutputResult> FWSOResults { get; set; }
    }

    /// <summary>
    /// The search parameters that the search page reports after it loads; the tenant is the one
    /// the user picked on the page.
    /// </summary>
    [DataContract]
    class SearchParams
    {
        [DataMember(Name = "tenant")]
        public string tenant { get; set; }
    }

    /// <summary>
    /// One value of a bookmark filter; Exclude keeps the items that have the value out.
    /// </summary>
    [DataContract]
    class BFDataItems
    {
        public BFDataItems(string id, string label, bool exclude)
        {
            Id = id;
            Label = label;
            Exclude = exclude;
        }

        [DataMember(Name = "id")]
        public string Id { get; set; }

        [DataMember(Name = "label")]
        public string Label { get; set; }

        [DataMember(Name = "exclude")]
        public bool Exclude { get; set; }
    }

    /// <summary>
    /// The filter that the bookmark page applies to its content, with the same keys as a bookmark
    /// item; each list holds the values to keep (or to exclude).
    /// </summary>
    [DataContract]
    class BookmarkFilter
    {
        [DataMember(Name = "cadMaster")]
        public List<BFDataItems> CadMaster { get; set; } = new List<BFDataItems>();

        [DataMember(Name = "type")]
        public List<BFDataItems> Type { get; set; } = new List<BFDataItems>();

        [DataMember(Name = "contentStructure")]
        public List<BFDataItems> ContentStructure { get; set; } = new List<BFDataItems>();

        [DataMember(Name = "kind")]
        public List<BFDataItems> Kind { get; set; } = new List<BFDataItems>();
    }

    /// <summary>
    /// The bookmark filter of a dialog opened for given file formats: the extensions to keep.
    /// </summary>
    [DataContract]
    class CustomFileFormatBookmarkFilter
    {
        [DataMember(Name = "fileExtension")]
        public List<BFDataItems> FileExtension { get; set; } = new List<BFDataItems>();
    }
}

/*
 * Data contracts that map JSON search-selection and bookmark payloads onto C# objects. A selection
 * message nests as SelectedItems → Content → Data → a list of Item, and a bookmark payload is
 * SelectedBookmarks holding a list of BookmarkItem. Each DataMember Name gives the exact JSON key,
 * so property names can differ from the wire keys. No type here has behaviour beyond holding the
 * parsed values.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Runtime.Serialization;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace SW3DSearch
{
    [DataContract]
    class Item
    {
        [DataMember(Name = "envId")]
        public string envId { get; set; }

        [DataMember(Name = "serviceId")]
        public string serviceId { get; set; }

        [DataMember(Name = "contextId")]
        public string contextId { get; set; }

        [DataMember(Name = "objectId")]
        public string objectId { get; set; }

        [DataMember(Name = "objectType")]
        public string objectType { get; set; }

        [DataMember(Name = "displayName")]
        public string displayName { get; set; }

        [DataMember(Name = "displayType")]
        public string displayType { get; set; }

        /// <summary>
        /// The JSON keys here contain a colon, which C# identifiers cannot, so the colon becomes an
        /// underscore in the property name while Name keeps the original key.
        /// </summary>
        [DataMember(Name = "ds6w:policy")]
        public string ds6w_policy { get; set; }

        [DataMember(Name = "ds6w:reserved")]
        public string ds6w_reserved { get; set; }

        [DataMember(Name = "ds6w:status")]
        public string ds6w_status { get; set; }

        [DataMember(Name = "ds6w:cadMaster")]
        public string ds6w_cadMaster { get; set; }

        /// <summary>
        /// Typed object rather than string, so the parsed value keeps whatever JSON shape it
        /// arrives in and readers must cast or inspect it.
        /// </summary>
        [DataMember(Name = "ds6w:kind")]
        public object ds6w_kind { get; set; }

        [DataMember(Name = "ds6wg:revision")]
        public string ds6wg_revision { get; set; }
    }

    [DataContract]
    class Data
    {
        [DataMember(Name = "items")]
        public List<Item> items { get; set; }
    }

    [DataContract]
    class Content
    {
        [DataMember(Name = "protocol")]
        public string protocol { get; set; }

        [DataMember(Name = "version")]
        public string version { get; set; }

        [DataMember(Name = "source")]
        public string source { get; set; }

        [DataMember(Name = "widgetId")]
        public string widgetId { get; set; }

        [DataMember(Name = "data")]
        public Data data { get; set; }
    }

    [DataContract]
    class SelectedItems
    {
        /// <summary>
        /// The @ prefix lets the C# keyword serve as the property name, and the member maps to the
        /// JSON key "event".
        /// </summary>
        [DataMember(Name = "event")]
        public string @event { get; set; }

        [DataMember(Name = "source")]
        public string source { get; set; }

        [DataMember(Name = "version")]
        public string version { get; set; }

        [DataMember(Name = "content")]
        public Content content { get; set; }
    }

    [DataContract]
    public class SelectedBookmarks
    {
        /// <summary>
        /// The C# name Items stands for the JSON key "selectedObjectsInContent"; renaming either
        /// side alone breaks the mapping.
        /// </summary>
        [DataMember(Name = "selectedObjectsInContent")]
        public List<BookmarkItem> Items { get; set; }
    }

    [DataContract]
    public class BookmarkItem
    {
        public BookmarkItem() { }
        /// <summary>
        /// Sets only Id; every other member stays null until assigned.
        /// </summary>
        public BookmarkItem(string id)
        {
            Id = id;
        }

        [DataMember(Name = "id")]
        public string Id { get; set; }

        [DataMember(Name = "label")]
        public string Label { get; set; }

        [DataMember(Name = "type")]
        public string Type { get; set; }

        [DataMember(Name = "cadMaster")]
        public string CadMaster { get; set; }

        [DataMember(Name = "contentStructure")]
        public string ContentStructure { get; set; }

        [DataMember(Name = "kind")]
        public object Kind { get; set; }
    }
}

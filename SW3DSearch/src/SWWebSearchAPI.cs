/*
 * Data contracts that map a JSON web service reply about tasks onto classes. A reply carries a
 * success flag, status code, CSRF name and value pair, item count and array of tasks. Each task
 * has an id, related reference and deliverable ids, and a state string. Matching depends on the
 * Name in each DataMember, not on the property name.
 */
using System;
using System.Runtime.Serialization;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace SW3DSearch
{
    /// <summary>
    /// Keys are matched exactly by DataMember Name, so "statusCode" must keep its case. A key
    /// missing from the reply leaves its property at the default, which is null for the arrays and
    /// nested objects.
    /// </summary>
    [DataContract]
    class TaskWebServiceOutput
    {
        [DataMember(Name = "success")]
        public Boolean Success { get; set; }
        [DataMember(Name = "statusCode")]
        public Int32 StatusCode { get; set; }
        [DataMember(Name = "csrf")]
        public TWSCSRF CSRF { get; set; }
        [DataMember(Name = "items")]
        public Int32 Items { get; set; }
        [DataMember(Name = "data")]
        public TWSTask[] Data { get; set; }
    }



    [DataContract]
    class TWSCSRF
    {
        [DataMember(Name = "name")]
        public string Name { get; set; }
        [DataMember(Name = "value")]
        public string Value { get; set; }
    }



    [DataContract]
    class TWSTask
    {
        [DataMember(Name = "id")]
        public string Id { get; set; }
        /// <summary>
        /// References and Deliverables arrays are null, not empty, when the reply lacks those keys,
        /// so readers must check before iterating.
        /// </summary>
        [DataMember(Name = "relateddata")]
        public TWSRelatedData RelatedData { get; set; }
        [DataMember(Name = "dataelements")]
        public TWSDataElements DataElements { get; set; }
    }

    [DataContract]
    class TWSRelatedData
    {
        [DataMember(Name = "references")]
        public TWSReference[] References { get; set; }
        [DataMember(Name = "deliverables")]
        public TWSDeliverable[] Deliverables { get; set; }
    }

    [DataContract]
    class TWSDataElements
    {
        [DataMember(Name = "state")]
        public string State { get; set; }
    }

    [DataContract]
    class TWSReference
    {
        [DataMember(Name = "id")]
        public string Id { get; set; }
    }

    [DataContract]
    class TWSDeliverable
    {
        [DataMember(Name = "id")]
        public string Id { get; set; }
    }
}

/*
 * Request and reply shapes that Store_ApiClient serializes as JSON bodies and deserializes from
 * replies. Each class matches one or two api/Store calls, and GetCommonPara serves both sign-up
 * queries. Their property names become the JSON field names.
 */
namespace RALNOZA.Store.Client
{
    using RALNOZA.Utils;
    using System = global::System;

    /// <summary>
    /// POST body of StoreInfo, whose reply is a collection of StoreEntity.
    /// </summary>
    public class StoreInfoParam
    {
        public System.Collections.Generic.ICollection<System.Guid> StoreIds { get; set; }

        public System.Collections.Generic.ICollection<string> Fields { get; set; }
    }

    /// <summary>
    /// POST body of NearStoreInfo.
    /// </summary>
    public class CoordinateParam
    {
        public double Longitude { get; set; }

        public double Latitude { get; set; }
    }

    /// <summary>
    /// POST body of GetRecruiterInfo, whose reply holds StaffRecruiterDto items.
    /// </summary>
    public class OrderRecruiterParam
    {
        public System.Guid OrderId { get; set; }
    }

    public class StaffRecruiterDto
    {
        public System.Guid UserId { get; set; }

        public string Name { get; set; }

        public System.Guid StoreId { get; set; }
    }

    /// <summary>
    /// Shared POST body of SignUpWaitSure and SignUpSummary.
    /// </summary>
    public class GetCommonPara
    {
        public System.Collections.Generic.ICollection<System.Guid> CustomerId { get; set; }

        public string IdCardNo { get; set; }

        public System.DateTime? Date { get; set; }

        public System.DateTime? EndDate { get; set; }

        /// <summary>
        /// EventType is not nullable, so it is always sent; left unset it is 0.
        /// </summary>
        public EventType EventType { get; set; }
    }

    /// <summary>
    /// One element of the SignUpSummary reply, pairing a node type with its count.
    /// </summary>
    public class NodeSummary
    {
        public NodeType? NodeType { get; set; }

        public int Count { get; set; }
    }

    /// <summary>
    /// Element of the AreaInfo reply.
    /// </summary>
    public class AreaEntity
    {
        public AreaInfo AreaInfo { get; set; }

        public System.Guid Id { get; set; }
    }

    /// <summary>
    /// Element of the reply of both GetUserStoreList and the Guid overload of
    /// GetAreaStoreListAsync.
    /// </summary>
    public class UtilsAreaStore
    {
        public System.Guid AreaId { get; set; }

        public string AreaName { get; set; }

        public System.Guid StoreId { get; set; }

        public string StoreName { get; set; }
    }

    /// <summary>
    /// POST body of GetUserStoreList.
    /// </summary>
    public class UserStoreParam
    {
        public System.Guid UserId { get; set; }
    }

    /// <summary>
    /// POST body of GetStoreEmployee, whose reply is StoreEmployee.
    /// </summary>
    public class GetStoreEmployee
    {
        public System.Guid StoreId { get; set; }
    }

    public class StoreEmployee
    {
        public System.Guid StoreId { get; set; }

        public System.Collections.Generic.ICollection<StoreUserInfo> Employees { get; set; }
    }
}

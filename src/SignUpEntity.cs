namespace RALNOZA.Store.Client
{
    using RALNOZA.Utils;
    using Newtonsoft.Json.Converters;
    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.22.0 (Newtonsoft.Json v11.0.0.0)")]
    public class SignUpEntity : IJob 
    {
        [Newtonsoft.Json.JsonProperty("orderId")]
        public System.Guid? OrderId { get; set; } 

        [Newtonsoft.Json.JsonProperty("customerId")]
        public System.Guid CustomerId { get; set; }

        [Newtonsoft.Json.JsonProperty("customerName")]
        [System.ComponentModel.DataAnnotations.StringLength(100)]
        public string CustomerName { get; set; }

        [Newtonsoft.Json.JsonProperty("contractType")]
        [Newtonsoft.Json.JsonConverter(typeof(StringEnumConverter))]
        public ContractType ContractType { get; set; }

        [Newtonsoft.Json.JsonProperty("salaryType")]
        [Newtonsoft.Json.JsonConverter(typeof(StringEnumConverter))]
        public SalaryType SalaryType { get; set; }

        [Newtonsoft.Json.JsonProperty("interviewDate")]
        public System.DateTime? InterviewDate { get; set; }

        [Newtonsoft.Json.JsonProperty("idCardNo")]
        [System.ComponentModel.DataAnnotations.StringLength(20)]
        public string IdCardNo { get; set; }

        [Newtonsoft.Json.JsonProperty("name")]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string Name { get; set; }

        [Newtonsoft.Json.JsonProperty("recruiter")]
        public System.Guid? Recruiter { get; set; }

        [Newtonsoft.Json.JsonProperty("signUpStore")]
        public System.Guid? SignUpStore { get; set; }

        public System.Guid? ReceiveStore { get; set; }

        [Newtonsoft.Json.JsonConverter(typeof(StringEnumConverter))]
        public Delivery? DeliveryType { get; set; }

        [Newtonsoft.Json.JsonProperty("phone")]
        [System.ComponentModel.DataAnnotations.StringLength(20)]
        public string Phone { get; set; }

        [Newtonsoft.Json.JsonConverter(typeof(StringEnumConverter))]
        public BelongStatus? Belong { get; set; }

        public System.Guid? BelongOperater { get; set; }

        [Newtonsoft.Json.JsonConverter(typeof(StringEnumConverter))]
        public NodeType? NodeType { get; set; }

        public System.DateTime? RefundTime { get; set; }

        [System.ComponentModel.DataAnnotations.StringLength(500)]
        public string Message { get; set; }

        public string DeliveryTypeName { get; set; }

        public string BelongName { get; set; }

        public string ContractTypeName { get; set; }

        public string Sex { get; set; }

        public string[] ReceiveStoreName { get; set; }

        public string SignUpStoreName { get; set; }

        public System.Nullable<int> TimeNumber { get; set; }

        public System.Guid? StoreId { get; set; }

        public System.Guid? StoreUserId { get; set; }

        public StoreUserInfo StoreUserInfo { get; set; }

        public StoreInfo StoreInfo { get; set; }

        public IdCard Card { get; set; }
        
        public System.DateTime? CreationTime { get; set; }

        public System.Guid Id { get; set; }

        public ContactsInfo ContactsInfo { get; set; }

        public EventType EventType { get; set; }

        public StoreUserInfo[] StoreManagerInfos { get; set; }

        public string JobName { get; set; }
    }

}

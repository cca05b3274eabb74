namespace RALNOZA.Store.Client
{
    using RALNOZA.Utils;
    using Newtonsoft.Json.Converters;
    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.22.0 (Newtonsoft.Json v11.0.0.0)")]
    public class FactoryAttributionDto
    {
        [Newtonsoft.Json.JsonProperty("signUpId")]
        public System.Guid SignUpId { get; set; }

        [Newtonsoft.Json.JsonProperty("userName")]
        public string UserName { get; set; }
        
        [Newtonsoft.Json.JsonProperty("name")]
        public string Name { get; set; }

        [Newtonsoft.Json.JsonProperty("shopName")]
        public string ShopName { get; set; }

        [Newtonsoft.Json.JsonProperty("orderId")]
        public System.Guid OrderId { get; set; }

        [Newtonsoft.Json.JsonProperty("customerId")]
        public System.Guid CustomerId { get; set; }

        [Newtonsoft.Json.JsonProperty("contractType")]
        [Newtonsoft.Json.JsonConverter(typeof(StringEnumConverter))]
        public ContractType ContractType { get; set; } 

        [Newtonsoft.Json.JsonProperty("interviewDate")]
        public System.DateTime? InterviewDate { get; set; }
    }

}

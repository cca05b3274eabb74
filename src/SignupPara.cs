namespace RALNOZA.Store.Client
{
    using RALNOZA.Utils;
    using Newtonsoft.Json.Converters;
    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.22.0 (Newtonsoft.Json v11.0.0.0)")]
    public class SignupPara
    {
        public string IdCardNo { get; set; }

        public string Name { get; set; }

        public string Sex { get; set; }

        public System.Guid CustomerId { get; set; }

        public string CustomerName { get; set; }

        [Newtonsoft.Json.JsonConverter(typeof(StringEnumConverter))]
        public ContractType ContractType { get; set; }

        public System.Guid OrderId { get; set; } 

        public System.DateTime? InterviewDate { get; set; }

        public BelongRecruiter BelongRecruiter { get; set; }

        public System.Guid SignUpid { get; set; }
    }

}

namespace RALNOZA.Store.Client
{
    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.22.0 (Newtonsoft.Json v11.0.0.0)")]
    public class BelongRecruiter
    {
        [Newtonsoft.Json.JsonProperty("status")]
        public bool Status { get; set; }

        [Newtonsoft.Json.JsonProperty("storeName")]
        public string StoreName { get; set; }

        [Newtonsoft.Json.JsonProperty("recruiterName")]
        public string RecruiterName { get; set; }

        [Newtonsoft.Json.JsonProperty("customerName")]
        public string CustomerName { get; set; }
    }

}

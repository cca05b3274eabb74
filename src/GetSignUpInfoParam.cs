namespace RALNOZA.Store.Client
{
    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.22.0 (Newtonsoft.Json v11.0.0.0)")]
    public class GetSignUpInfoParam
    {
        [Newtonsoft.Json.JsonProperty("ids")]
        public System.Collections.Generic.ICollection<System.Guid> Ids { get; set; }
        
        [Newtonsoft.Json.JsonProperty("idCardNos")]
        public System.Collections.Generic.ICollection<string> IdCardNos { get; set; }

        [Newtonsoft.Json.JsonProperty("date")]
        public System.DateTime? Date { get; set; }

        public System.DateTime? EndDate { get; set; }

        public bool IsUseless { get; set; }
    }

}

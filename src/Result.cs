namespace RALNOZA.Store.Client
{
    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.22.0 (Newtonsoft.Json v11.0.0.0)")]
    public class Result
    {
        [Newtonsoft.Json.JsonProperty("code")]
        public int Code { get; set; }
    
        [Newtonsoft.Json.JsonProperty("data")]
        public System.Collections.Generic.ICollection<SignupPara> Data { get; set; }
    
        [Newtonsoft.Json.JsonProperty("msg")]
        public string Msg { get; set; }
    }

}

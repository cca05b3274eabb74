namespace RALNOZA.Store.Client
{
    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.22.0 (Newtonsoft.Json v11.0.0.0)")]
    public class ReceptionParam 
    {
        [Newtonsoft.Json.JsonProperty("userId")]
        public System.Guid UserId { get; set; }

        [Newtonsoft.Json.JsonProperty("fields")]
        public System.Collections.Generic.ICollection<string> Fields { get; set; }
    
        [Newtonsoft.Json.JsonProperty("key")]
        public string Key { get; set; }
    
        [Newtonsoft.Json.JsonProperty("skipCount")]
        public int SkipCount { get; set; }
    
        [Newtonsoft.Json.JsonProperty("maxResultCount")]
        public int MaxResultCount { get; set; }
    
        [Newtonsoft.Json.JsonProperty("startTime")]
        public System.DateTime? StartTime { get; set; }
    
        [Newtonsoft.Json.JsonProperty("endTime")]
        public System.DateTime? EndTime { get; set; }
    }

}

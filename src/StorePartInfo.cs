namespace RALNOZA.Store.Client
{
    using Newtonsoft.Json.Converters;
    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.22.0 (Newtonsoft.Json v11.0.0.0)")]
    public class StorePartInfo 
    {
        [System.ComponentModel.DataAnnotations.StringLength(512)]
        public string Path { get; set; }

        [Newtonsoft.Json.JsonProperty("name")]
        [System.ComponentModel.DataAnnotations.StringLength(64)]
        public string Name { get; set; }

        [Newtonsoft.Json.JsonProperty("storeUserId")]
        public System.Guid? StoreUserId { get; set; }

        [Newtonsoft.Json.JsonProperty("employees")]
        public int? Employees { get; set; }

        [Newtonsoft.Json.JsonProperty("storePartInfoType")]
        [Newtonsoft.Json.JsonConverter(typeof(StringEnumConverter))]
        public StorePartInfoType StorePartInfoType { get; set; }
    }

}

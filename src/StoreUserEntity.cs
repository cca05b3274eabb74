namespace RALNOZA.Store.Client
{
    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.22.0 (Newtonsoft.Json v11.0.0.0)")]
    public class StoreUserEntity
    {
        [Newtonsoft.Json.JsonProperty("storeUserInfo")]
        public StoreUserInfo StoreUserInfo { get; set; }
    
        [Newtonsoft.Json.JsonProperty("storeId")]
        public System.Guid StoreId { get; set; }

        [Newtonsoft.Json.JsonProperty("creationTime")]
        public System.DateTime? CreationTime { get; set; }
    
        [Newtonsoft.Json.JsonProperty("id")]
        public System.Guid Id { get; set; }
    }

}

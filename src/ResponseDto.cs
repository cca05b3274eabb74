namespace RALNOZA.Store.Client
{
    using Newtonsoft.Json.Converters;
    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.22.0 (Newtonsoft.Json v11.0.0.0)")]
    public class ResponseDto
    {
        [Newtonsoft.Json.JsonProperty("code")]
        [Newtonsoft.Json.JsonConverter(typeof(StringEnumConverter))]
        public ApiCode Code { get; set; }

        [Newtonsoft.Json.JsonProperty("storeUser")]
        public System.Collections.Generic.ICollection<FactoryAttributionDto> StoreUser { get; set; }
    }

}

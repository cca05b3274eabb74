namespace RALNOZA.Store.Client
{
    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.22.0 (Newtonsoft.Json v11.0.0.0)")]
    public class AreaInfo
    {
        [Newtonsoft.Json.JsonProperty("name")]
        [System.ComponentModel.DataAnnotations.StringLength(64)]
        public string Name { get; set; }

        [Newtonsoft.Json.JsonProperty("code")]
        [System.ComponentModel.DataAnnotations.StringLength(64)]
        public string Code { get; set; }
    }

}

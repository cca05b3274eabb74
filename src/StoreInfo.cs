namespace RALNOZA.Store.Client
{
    using Newtonsoft.Json.Converters;
    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.22.0 (Newtonsoft.Json v11.0.0.0)")]
    public class StoreInfo
    {
        [Newtonsoft.Json.JsonProperty("name")]
        [System.ComponentModel.DataAnnotations.StringLength(64)]
        public string Name { get; set; }
    
        [System.ComponentModel.DataAnnotations.StringLength(64)]
        public string Code { get; set; }
    
        public System.Guid? AreaId { get; set; }
    
        [System.ComponentModel.DataAnnotations.StringLength(64)]
        public string DetailAddress { get; set; }
    
        [System.ComponentModel.DataAnnotations.StringLength(64)]
        public string Coordinate { get; set; }
    
        [System.ComponentModel.DataAnnotations.StringLength(64)]
        public string BusinessTime { get; set; }
    
        [System.ComponentModel.DataAnnotations.StringLength(64)]
        public string Phone { get; set; }
    
        [System.ComponentModel.DataAnnotations.StringLength(512)]
        public string Remark { get; set; }

        [Newtonsoft.Json.JsonConverter(typeof(StringEnumConverter))]
        public StoreStatus Status { get; set; }

        public string StatusStr { get; set; }

        public double? Distance { get; set; }

        public global::RALNOZA.Utils.BusinessState? BusinessStatus { get; set; }
    }

}

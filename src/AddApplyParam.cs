namespace RALNOZA.Store.Client
{
    using RALNOZA.Utils;
    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.22.0 (Newtonsoft.Json v11.0.0.0)")]
    public class AddApplyParam 
    {
        [Newtonsoft.Json.JsonProperty("singUp")]
        public SignUpEntity SingUp { get; set; }
    
        [Newtonsoft.Json.JsonProperty("isNeglect")]
        public bool IsNeglect { get; set; }

        [Newtonsoft.Json.JsonProperty("idCardNo")]
        public string IdCardNo { get; set; }

        [Newtonsoft.Json.JsonProperty("card")]
        public IdCard Card { get; set; }
    }

}

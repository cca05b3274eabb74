namespace RALNOZA.Store.Client
{
    using RALNOZA.Utils;
    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.22.0 (Newtonsoft.Json v11.0.0.0)")]
    public class StoreUserInfo
    {
        [Newtonsoft.Json.JsonProperty("userId")]
        public System.Guid UserId { get; set; }
    
        [Newtonsoft.Json.JsonProperty("account")]
        [System.ComponentModel.DataAnnotations.StringLength(64)]
        public string Account { get; set; }
    
        [Newtonsoft.Json.JsonProperty("password")]
        [System.ComponentModel.DataAnnotations.StringLength(512)]
        public string Password { get; set; }
    
        [Newtonsoft.Json.JsonProperty("salt")]
        [System.ComponentModel.DataAnnotations.StringLength(64)]
        public string Salt { get; set; }
    
        [Newtonsoft.Json.JsonProperty("name")]
        [System.ComponentModel.DataAnnotations.StringLength(64)]
        public string Name { get; set; }
    
        [Newtonsoft.Json.JsonProperty("mobile")]
        [System.ComponentModel.DataAnnotations.StringLength(11)]
        public string Mobile { get; set; }
    
        [Newtonsoft.Json.JsonProperty("isMain")]
        public bool IsMain { get; set; }
    
        [Newtonsoft.Json.JsonProperty("remark")]
        [System.ComponentModel.DataAnnotations.StringLength(256)]
        public string Remark { get; set; }
    
        [Newtonsoft.Json.JsonProperty("storePartId")]
        public System.Guid? StorePartId { get; set; }

        public StoreUserStatus? Status { get; set; }

        public bool IsBusiness { get; set; }

        [Newtonsoft.Json.JsonProperty("avatar")]
        public string Avatar { get; set; }
    }

}

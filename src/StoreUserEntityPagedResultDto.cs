namespace RALNOZA.Store.Client
{

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.22.0 (Newtonsoft.Json v11.0.0.0)")]
    public class StoreUserEntityPagedResultDto
    {
        [Newtonsoft.Json.JsonProperty("totalCount")]
        public int TotalCount { get; set; }
    
        [Newtonsoft.Json.JsonProperty("pageSize")]
        public int PageSize { get; set; }
    
        [Newtonsoft.Json.JsonProperty("totalPage")]
        public int TotalPage { get; set; }
    
        [Newtonsoft.Json.JsonProperty("currPage")]
        public int CurrPage { get; set; }
    
        [Newtonsoft.Json.JsonProperty("items")]
        public System.Collections.Generic.ICollection<StoreUserEntity> Items { get; set; }
    }

}

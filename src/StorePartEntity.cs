namespace RALNOZA.Store.Client
{
    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.22.0 (Newtonsoft.Json v11.0.0.0)")]
    public class StorePartEntity 
    {
        public StorePartInfo PartInfo { get; set; }
    
        public System.Guid StoreId { get; set; }
    
        public System.Collections.Generic.ICollection<StorePartEntity> Children { get; set; }

        public System.DateTime? CreationTime { get; set; }

        public System.Guid Id { get; set; }
    }

}

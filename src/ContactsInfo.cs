namespace RALNOZA.Store.Client
{
    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.22.0 (Newtonsoft.Json v11.0.0.0)")]
    public class ContactsInfo 
    {
        public System.Guid? AdminId { get; set; }

        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string AdminName { get; set; }

        public System.Guid? ContactId { get; set; }

        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string ContactsName { get; set; }

        [System.ComponentModel.DataAnnotations.StringLength(11)]
        public string ContactsMobile { get; set; }
    }

}

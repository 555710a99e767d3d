/*
 * Class type record carrying a name, an active flag, an optional originating store and a nested
 * product message.
 */
using System;

namespace UIModels.DataSync
{
    public class ClassTypeMessageRequest
    {
        public Guid ClassTypeID { get; set; }
        public string ClassTypeName { get; set; }
        public  bool Active { get; set; }
        public int? OriginatingStoreId { get; set; }
        public ProductMessageRequest Product { get; set; }
    }
}

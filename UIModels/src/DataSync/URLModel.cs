using System;

namespace UIModels.DataSync
{
    /// <summary>
    /// Web address carried inside customer sync messages.
    /// </summary>
    public class URLModel
    {
        public Guid URLID { get; set; }
        public string URLType { get; set; }
        public string URLAddress { get; set; }
        public bool IsPreferredURL { get; set; }
        public bool Active { get; set; }
    }
}

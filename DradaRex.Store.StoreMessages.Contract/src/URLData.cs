/*
 * Holds one URL with its own ID, type text, preferred flag and Active flag.
 */
using System;

namespace DradaRex.Store.StoreMessages.Contract.Messages
{
    public class URLData
    {
        public Guid URLID { get; set; }
        public string URLType { get; set; }
        public string URLAddress { get; set; }
        public bool IsPreferredURL { get; set; }
        public bool Active { get; set; }
    }
}

/*
 * Holds one phone number with its own ID and type text, plus flags for preferred, voice, text
 * messages and Active; CustomerMessage lists these.
 */
using System;

namespace DradaRex.Store.StoreMessages.Contract.Messages
{
    public class PhoneData
    {
        public Guid PhoneID { get; set; }
        public string PhoneType { get; set; }
        public string PhoneNumber { get; set; }
        public bool IsPreferredPhone { get; set; }
        public bool IsVoicePhone { get; set; }
        public bool IsTextMessage { get; set; }
        public bool Active { get; set; }
    }
}

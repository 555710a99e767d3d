/*
 * Holds one email address with its own ID, type text, preferred flag and Active flag;
 * CustomerMessage lists these.
 */
using System;

namespace DradaRex.Store.StoreMessages.Contract.Messages
{
    public class EmailData
    {
        public Guid EmailID { get; set; }
        public string EmailType { get; set; }
        public string EmailAddress { get; set; }
        public bool IsPreferredEmail { get; set; }
        public bool Active { get; set; }
    }
}

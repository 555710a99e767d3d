/*
 * Root NServiceBus message carrying company, timestamp and user name; subclasses extend it and put
 * their own fields in front of its ToString text.
 */
using System;
using NServiceBus;

namespace DradaRex.Common.AxisMessages.Contract
{
    public abstract class AxisMessage : IMessage
    {
        public int CompanyID { get; set; }
        public DateTime Timestamp { get; set; }
        public string UserName { get; set; }

        /// <summary>
        /// Timestamp is formatted with the current culture's default DateTime format.
        /// </summary>
        public override string ToString()
        {
            return string.Format("CompanyID:{0}; UserName:{1}; TimeStamp:{2};", CompanyID, UserName, Timestamp);
        }
    }
}

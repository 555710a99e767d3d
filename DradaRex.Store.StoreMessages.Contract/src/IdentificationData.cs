/*
 * Holds one customer identification: its CustomerIdentificationType, its source, its number and an
 * optional expiration date.
 */
using Axis.Enterprise.Models.Enums;
using System;

namespace DradaRex.Store.StoreMessages.Contract.Messages
{
    public class IdentificationData
    {
        public CustomerIdentificationType IdentificationType { get; set; }
        public string IdentificationSource { get; set; }
        public string IdentificationNumber { get; set; }
        public DateTime? IdentificationExpiration { get; set; }
    }
}

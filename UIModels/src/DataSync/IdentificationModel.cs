using System;
using Axis.Enterprise.Models.Enums;

namespace UIModels.DataSync
{
    /// <summary>
    /// One ID document of a customer carried inside customer sync messages; the expiration is null
    /// when the ID has none.
    /// </summary>
    public class IdentificationModel
    {
        public CustomerIdentificationType IdentificationType { get; set; }
        public string IdentificationSource { get; set; }
        public string IdentificationNumber { get; set; }
        public DateTime? IdentificationExpiration { get; set; }
    }
}

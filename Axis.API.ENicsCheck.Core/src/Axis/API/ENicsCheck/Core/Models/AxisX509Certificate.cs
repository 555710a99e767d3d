/*
 * Holds certificate details (subject, validity window, whether a private key is present, serial
 * number) as plain properties with no logic.
 */
using System;

namespace Axis.API.ENicsCheck.Core.Models
{
    public class AxisX509Certificate
    {
        public String Subject { get; set; }
        public DateTime NotBefore { get; set; }
        public DateTime NotAfter { get; set; }
        public bool HasPrivateKey { get; set; }
        public string SerialNumber { get; set; }
    }
}

/*
 * Holds a summary of an X.509 certificate as plain settable properties: its subject, validity
 * window, serial number and whether a private key is present. Display attributes give each one a
 * readable label.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Axis.Common.API.Models.ENics
{
    public class AxisX509Certificate
    {
        [Display( Name = "Certificate Information" )]
        public string Subject { get; set; }

        [Display( Name = "Certificate Valid After" )]
        public DateTime NotBefore { get; set; }

        /// <summary>
        /// Nothing here checks that NotAfter falls after NotBefore, since both are independently
        /// settable values.
        /// </summary>
        [Display( Name = "Certificate Expires" )]
        public DateTime NotAfter { get; set; }

        [Display( Name = "Private Key Present" )]
        public bool HasPrivateKey { get; set; }

        [Display( Name = "Certificate Serial Number" )]
        public string SerialNumber { get; set; }
    }
}

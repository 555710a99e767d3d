/*
 * Carries one portal bulletin inside CheckForBulletinsResponse: a title, a description, a link
 * with its caption, an icon given by file name and by image bytes, the dates it runs between and
 * its last change time.
 */
using System;
using System.Runtime.Serialization;

namespace POSAdminServiceClient.AxisPortalService
{
    /// <summary>
    /// One bulletin as the portal publishes it.
    /// </summary>
    [DataContract]
    public class PortalBulletin
    {
        [DataMember]
        public int PortalBulletinID { get; set; }

        [DataMember]
        public string Title { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public string URL { get; set; }

        [DataMember]
        public string URLText { get; set; }

        [DataMember]
        public string IconFileName { get; set; }

        [DataMember]
        public byte[] IconImage { get; set; }

        /// <summary>
        /// StartDate, EndDate and LastUpdated are not nullable, so a value missing from the message
        /// reads as DateTime.MinValue rather than null.
        /// </summary>
        [DataMember]
        public DateTime StartDate { get; set; }

        [DataMember]
        public DateTime EndDate { get; set; }

        [DataMember]
        public DateTime LastUpdated { get; set; }
    }
}

/*
 * Flat data for printing a class roster: the class details, the company address and the roster
 * rows. ContactPhoneDisplay is not stored but formatted from ContactPhone whenever it is read.
 */
using Axis.Shared.Common.Helpers;
using System;
using System.Collections;

namespace AxisCommonModel.Education
{
    public class ClassRosterReportModel
    {
        #region Properties        
        public string CompanyAddress { get; set; }
        public string ClassTitle { get; set; }
        public string ClassDescription { get; set; }
        public DateTime ClassDateTime { get; set; }
        public decimal ClassCost { get; set; }
        public string ContactName { get; set; }
        public string ContactPhone { get; set; }
        public string ContactPhoneDisplay { get => PhoneParser.Parse(ContactPhone); }
        public string ClassAddress { get; set; }
        public string ClassCity { get; set; }
        public string ClassState { get; set; }
        public string ClassZip { get; set; }
        public DateTime LastRegistrationDateTime { get; set; }
        /// <summary>
        /// Untyped, so any sequence of row objects can be supplied.
        /// </summary>
        public IEnumerable ClassRoster { get; set; }
        #endregion
    }
}

namespace AxisBusinessService.Model.DataModels
{
    using System;
    using System.ComponentModel.DataAnnotations;

    /// <summary>
    ///  Wrapper class for the FFL tables
    /// </summary>
    public class FFLModel : BaseModel
    {

        /// <summary>
        /// Gets or sets the name of the trade 
        /// </summary>
        /// <value>
        /// The trade name 
        /// </value>
        [MaxLength(64)]
        public string TradeName { get; set; }

        /// <summary>
        /// Gets or sets the FFL address 
        /// </summary>
        /// <value>
        /// The FFL address 
        /// </value>
        [MaxLength(64)]
        public string FFLAddress { get; set; }

        /// <summary>
        /// Gets or sets the city of FFL holder
        /// </summary>
        /// <value>
        /// FFL holders city
        /// </value>
        [MaxLength(32)]
        public string FFLCity { get; set; }

        /// <summary>
        /// Gets or sets the state of FFL holder
        /// </summary>
        /// <value>
        /// FFL holders state
        /// </value>
        [MaxLength(2)]
        public string FFLState { get; set; }

        /// <summary>
        /// Gets or sets the zip of FFL holder
        /// </summary>
        /// <value>
        /// FFL holders zip code
        /// </value>
        [MaxLength(9)]
        public string FFLZip { get; set; }

        /// <summary>
        /// The FFL Nbr 
        /// </summary>
        /// <value>
        /// FFL Nbr 
        /// </value>
        [MaxLength(15)]
        public string FFLNumber { get; set; }

        /// <summary>
        /// Gets or sets is the dealer and NFA dealer
        /// </summary>
        /// <value>
        /// Dealer is an NFA dealer
        /// </value>
        public bool IsNFADealer { get; set; }

        /// <summary>
        /// Gets or sets the name of the agency that the FFL is associate with 
        /// </summary>
        /// <value>
        /// The name of the agency the FFL is associated with 
        /// </value>
        [MaxLength(64)]
        public string AgencyName { get; set; }

        /// <summary>
        /// Gets or sets the address of the agency that the FFL is associate with 
        /// </summary>
        /// <value>
        /// The address of the agency the FFL is associated with 
        /// </value>
        [MaxLength(64)]
        public string AgencyAddress { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the FFL is closed on Sunday
        /// </summary>
        /// <value>
        ///   <c>true</c> if [is closed sunday]; otherwise, <c>false</c>
        /// </value>
        public bool IsClosedSunday { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the FFL is closed on monday
        /// </summary>
        /// <value>
        ///   <c>true</c> if [is closed monday]; otherwise, <c>false</c>
        /// </value>
        public bool IsClosedMonday { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the FFL is closed on tueday
        /// </summary>
        /// <value>
        ///   <c>true</c> if [is closed tuesday]; otherwise, <c>false</c>
        /// </value>
        public bool IsClosedTuesday { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the FFL is closed on wednesday
        /// </summary>
        /// <value>
        ///   <c>true</c> if [is closed wednesday]; otherwise, <c>false</c>
        /// </value>
        public bool IsClosedWednesday { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the FFL is closed on thursday
        /// </summary>
        /// <value>
        ///   <c>true</c> if [is closed thursday]; otherwise, <c>false</c>
        /// </value>
        public bool IsClosedThursday { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the FFL is closed on friday
        /// </summary>
        /// <value>
        ///   <c>true</c> if [is closed friday]; otherwise, <c>false</c>
        /// </value>
        public bool IsClosedFriday { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the FFL is closed on saturday
        /// </summary>
        /// <value>
        ///   <c>true</c> if [is closed saturday]; otherwise, <c>false</c>
        /// </value>
        public bool IsClosedSaturday { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether ffl number is displayed with hypens in forms.
        /// </summary> 
        ///  <value>
        ///   <c>true</c> if [is full ffl] is enable; otherwise, <c>false</c>
        /// </value>
        public bool IsFullFFLNumberDisplayedInForms { get; set; }

        /// <summary>
        /// Gets or sets the date active.
        /// </summary>
        /// <value>
        /// The date active.
        /// </value>
        public DateTime DateActive { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the form33_12 is enabled
        /// </summary> 
        ///  <value>
        ///   <c>true</c> if [Form3310_12 is enabled] is enable; otherwise, <c>false</c>
        /// </value>
        public bool IsForm3310_12Enabled { get; set; }

    }
}

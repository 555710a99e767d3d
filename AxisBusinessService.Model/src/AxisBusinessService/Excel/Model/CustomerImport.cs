/*
 * Holds one customer row for import as thirty-three string properties, each tagged with a Display
 * Order from 0 to 32 with no gaps and no repeats. Every value stays as raw text, including dates,
 * identity numbers and phone flags, and nothing here parses, trims or validates it, so that work
 * falls to whatever reads the object. Adding a property in the middle means renumbering every
 * Order after it to keep the sequence gapless and unique.
 */
using System.ComponentModel.DataAnnotations;

namespace AxisBusinessService.Excel.Model
{
    public class CustomerImport
    {
        [Display(Order = 0)]
        public string StoreId { get; set; }
        [Display(Order = 1)]
        public string FirstName { get; set; }
        [Display(Order = 2)]
        public string MiddleName { get; set; }
        [Display(Order = 3)]
        public string LastName { get; set; }
        [Display(Order = 4)]
        public string Suffix { get; set; }
        [Display(Order = 5)]
        public string Gender { get; set; }
        [Display(Order = 6)]
        public string Company { get; set; }
        /// <summary>
        /// Kept as a string, so an empty or unparseable date passes through untouched and any
        /// format check has to happen elsewhere.
        /// </summary>
        [Display(Order = 7)]
        public string DateOfBirth { get; set; }
        [Display(Order = 8)]
        public string AliasId { get; set; }
        [Display(Order = 9)]
        public string TaxId { get; set; }
        /// <summary>
        /// Orders 10 to 18 form three identity slots, each a number, source and expiration triple;
        /// a customer with fewer identities leaves the later triples null unless something sets
        /// them.
        /// </summary>
        [Display(Order = 10)]
        public string Id1 { get; set; }
        [Display(Order = 11)]
        public string IdSource1 { get; set; }
        [Display(Order = 12)]
        public string IdExpiration1 { get; set; }
        [Display(Order = 13)]
        public string Id2 { get; set; }
        [Display(Order = 14)]
        public string IdSource2 { get; set; }
        [Display(Order = 15)]
        public string IdExpiration2 { get; set; }
        [Display(Order = 16)]
        public string Id3 { get; set; }
        [Display(Order = 17)]
        public string IdSource3 { get; set; }
        [Display(Order = 18)]
        public string IdExpiration3 { get; set; }
        [Display(Order = 19)]
        public string Ffl { get; set; }
        [Display(Order = 20)]
        public string Notes { get; set; }
        [Display(Order = 21)]
        public string AddressType { get; set; }
        [Display(Order = 22)]
        public string Country { get; set; }
        [Display(Order = 23)]
        public string Address { get; set; }
        [Display(Order = 24)]
        public string City { get; set; }
        [Display(Order = 25)]
        public string StateProvinceRegion { get; set; }
        [Display(Order = 26)]
        public string Zip { get; set; }
        [Display(Order = 27)]
        public string PhoneType { get; set; }
        /// <summary>
        /// Voice and Text sit beside Phone as separate strings rather than bools, so whatever they
        /// hold is kept as the row's text.
        /// </summary>
        [Display(Order = 28)]
        public string Voice { get; set; }
        [Display(Order = 29)]
        public string Text { get; set; }
        [Display(Order = 30)]
        public string Phone { get; set; }
        [Display(Order = 31)]
        public string EmailType { get; set; }
        [Display(Order = 32)]
        public string EmailAddress { get; set; }
    }
}

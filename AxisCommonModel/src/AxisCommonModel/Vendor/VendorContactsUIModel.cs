using System.ComponentModel.DataAnnotations;

namespace AxisCommonModel.Vendor
{
    /// <summary>
    /// Vendor contact row for a grid; Display attributes give column names and tooltips.
    /// </summary>
    public class VendorContactsUIModel
    {
        /// <summary>
        /// Kept out of generated columns; the ID is for lookups only.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public int ContactID { get; set; }

        /// <summary>
        /// Holds contact store ID
        /// </summary>
        [Display(Name = "Store ID", Description = "Store ID")]
        public int StoreID { get; set; }

        /// <summary>
        /// Holds contact last name
        /// </summary>
        [Display(Name = "Last Name", Description = "Vendor Contact's Last Name")]
        public string LastName { get; set; }

        /// <summary>
        /// Holds contact first name
        /// </summary>
        [Display(Name = "First Name", Description = "Vendor Contact's First Name")]
        public string FirstName { get; set; }

        /// <summary>
        /// Holds contact title
        /// </summary>
        [Display(Name = "Title", Description = "Vendor Contact's Title")]
        public string Title { get; set; }

        /// <summary>
        /// Holds contact address
        /// </summary>
        [Display(Name = "Address", Description = "Vendor Contact's Address")]
        public string Address { get; set; }

        /// <summary>
        /// Holds contact city
        /// </summary>
        [Display(Name = "City", Description = "Vendor Contact's City")]
        public string City { get; set; }

        /// <summary>
        /// Holds contact state
        /// </summary>
        [Display(Name = "State", Description = "Vendor Contact's State")]
        public string State { get; set; }

        /// <summary>
        /// Holds contact zip
        /// </summary>
        [Display(Name = "Zip", Description = "Vendor Contact's Zip")]
        public string Zip { get; set; }

        /// <summary>
        /// Holds contact phone number
        /// </summary>
        [Display(Name = "Phone", Description = "Vendor Contact's Phone Number")]
        public string Phone { get; set; }

        /// <summary>
        /// Holds contact email
        /// </summary>
        [Display(Name = "Email", Description = "Vendor Contact's Email")]
        public string Email { get; set; }
    }
}

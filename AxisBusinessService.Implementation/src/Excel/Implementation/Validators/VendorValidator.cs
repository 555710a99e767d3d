/*
 * Validates one vendor import row and also adjusts it in place before import.
 * PerformItemValidation first flags rows whose name or code already exists, then clears unreadable
 * expiration dates. Next it fills defaults: "N" for blank flags, "0" lead days and a default
 * country. It strips dashes from the phone and only then runs length, required and allowed-value
 * checks on the adjusted values. Existing vendor names and codes come from the vendor data service
 * on first use and are cached for the instance.
 */
using Axis.Shared.Common.Helpers;
using AxisBusinessService.Excel.Implementation.Validators;
using AxisBusinessService.Excel.Interface;
using AxisBusinessService.Excel.Model;
using AxisDataService.Interfaces.VendorServices;
using AxisBaseBusinessService.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;

namespace AxisBusinessService.Excel.Implementation.Validators
{
    /// <summary>
    /// Performs validation for VendorImport model.
    /// </summary>
    /// <seealso cref="AxisBusinessService.Excel.Implementation.Validators.BaseValidator{AxisBusinessService.Excel.Model.VendorImport}" />
    /// <seealso cref="AxisBusinessService.Excel.Interface.IExcelValidator{AxisBusinessService.Excel.Model.VendorImport}" />
    [Export(typeof(IExcelValidator<VendorImport>))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class VendorValidator : BaseValidator<VendorImport>
    {
        #region Public_Members

        /// <summary>
        /// Gets the existing vendor list.
        /// </summary>
        /// <value>
        /// The existing vendor list.
        /// </value>
        public IList<string> ExistingVendorList
        {
            get
            {
                // Loaded on first read and reused; IsVendorInDatabase compares names against it
                // exactly, case included.
                return _existingVendorList ?? (_existingVendorList = ResolveDataService<IVendorDataService>().GetVendorList());
            }
        }

        /// <summary>
        /// Gets the existing vendor codes list.
        /// </summary>
        /// <value>
        /// The existing vendor codes list.
        /// </value>
        public IList<string> ExistingVendorCodesList
        {
            get
            {
                // Loaded on first read; lookups pass a trimmed, lower-cased code, so an entry
                // matches only if it is stored in that form.
                return _existingVendorCodesList ?? (_existingVendorCodesList = ResolveDataService<IVendorDataService>().GetVendorCodesList());
            }
        }

        #endregion Public_Members

        #region General_Overrides

        /// <summary>
        /// Performs the item validation.
        /// </summary>
        public override void PerformItemValidation()
        {
            // The duplicate flag is set before anything else, and the adjusting steps change the
            // row that the later length and required checks see.
            PerformDuplicateVendorValidation();
            PerformValidDateValidation();
            PerformDataValidation();
            PerformFieldLengthValidation();
            PerformRequiredFieldValidation();
            PerformRequiredCollectionValidation();
        }

        /// <summary>
        /// Performs the required collection validation.
        /// </summary>
        private void PerformRequiredCollectionValidation()
        {
            // Address and email types are optional, but Phone Type is checked even when blank, so
            // a missing phone type yields this message and the required-field message, both at
            // display order 22.
            if (!string.IsNullOrWhiteSpace(Item.AddressType))
            {
                // Matching trims and ignores case, so " business" is accepted for "Business".
                ValidateCollectionContains("Address Type", Item.AddressType, _addressTypes, 15);
            }

            if (!string.IsNullOrWhiteSpace(Item.EmailType))
            {
                ValidateCollectionContains("Emails Type", Item.EmailType, _emailTypes, 26);
            }

            ValidateCollectionContains("Phone Type", Item.PhoneType, _phoneTypes, 22);
        }

        /// <summary>
        /// Performs the required field validation.
        /// </summary>
        private void PerformRequiredFieldValidation()
        {
            ValidateRequiredField(Item.VendorName, "Vendor Name", 0);
            ValidateRequiredField(Item.PhoneType, "Phone Type", 22);
            ValidateRequiredField(Item.Phone, "Phone Number", 25);
        }

        /// <summary>
        /// Performs the field length validation.
        /// </summary>
        private void PerformFieldLengthValidation()
        {
            ValidateFieldLength("Vendor Name", Item.VendorName, 50, 0);
            ValidateFieldLength("FTP Address", Item.FTPAddress, 50, 1);
            ValidateFieldLength("FTP User ID", Item.FTPUserID, 50, 2);
            ValidateFieldLength("FTP Password", Item.FTPPassword, 50, 3);
            ValidateFieldLength("Dun Bradstreet #", Item.DunBradstreetNumber, 50, 4);
            ValidateFieldLength("FFL Number", Item.FFLNumber, 20, 5);
            ValidateFieldLength("Vendor Terms", Item.VendorTerms, 2000, 7);
            ValidateFieldLength("Vendor Notes", Item.VendorNotes, 2000, 8);
            ValidateFieldLength("Customer #", Item.CustomerNumber, 50, 13);
            ValidateFieldLength("Address 1", Item.Address1, 32, 17);
            ValidateFieldLength("Address 2", Item.Address2, 32, 18);
            ValidateFieldLength("City", Item.City, 20, 19);
            // State is limited to 2 characters and Zip to 5, so "TX" and "75001" pass while
            // "75001-1234" fails.
            ValidateFieldLength("State", Item.State, 2, 20);
            ValidateFieldLength("Zip", Item.Zip, 5, 21);
            ValidateFieldLength("Email Address", Item.EmailAddress, 50, 27);
            ValidateFieldLength("VendorCode", Item.VendorCode, 15, 28);
        }

        /// <summary>
        /// Performs the data validation.
        /// </summary>
        private void PerformDataValidation()
        {
            // Blank flags are filled with "N" instead of being reported, so only a non-blank value
            // must be exactly "Y" or "N".
            if (string.IsNullOrWhiteSpace(Item.BackOrders))
            {
                Item.BackOrders = "N";
            }
            else
            {
                ValidateBooleanString("Back Orders", Item.BackOrders);
                
            }

            if (string.IsNullOrWhiteSpace(Item.IsTransferAgent))
            {
                Item.IsTransferAgent = "N";
            }
            else
            {
                ValidateBooleanString("Is Transfer Agent", Item.IsTransferAgent);
            }
            
            if (string.IsNullOrWhiteSpace(Item.IsManufacturer))
            {
                Item.IsManufacturer = "N";
            }
            else
            {
                ValidateBooleanString("Is Manufacturer", Item.IsManufacturer);
            }
            
            if (!string.IsNullOrWhiteSpace(Item.Phone))
            {
                // Only dashes are removed, so "555-123-4567" becomes "5551234567" while spaces and
                // parentheses stay.
                Item.Phone = Item.Phone.Replace("-", "");
            }
            if (string.IsNullOrWhiteSpace(Item.LeadTimeDays))
            {
                // A blank value becomes "0"; non-blank text that is not an int adds no error,
                // since ValidateIntegerIsNonNegative ignores text it cannot parse.
                Item.LeadTimeDays = "0";
            }
            else
            { ValidateIntegerIsNonNegative(Item.LeadTimeDays, "Lead Time Days"); }
            // Has no blank guard: null or empty text fails to parse and adds nothing, and only a
            // parsable negative such as "-10" is reported.
            ValidateDecimalIsNonNegative(Item.ShippingBreakMinimum, "Shipping Break Minimum");
            // Only null or empty gets the default; a value of only spaces is kept.
            if (string.IsNullOrEmpty(Item.Country))
            {
                Item.Country = "UNITED STATES";
            }
            if (string.IsNullOrWhiteSpace(Item.Voice))
            {
                Item.Voice = "N";
            }
            else
            {
                ValidateBooleanString("Voice", Item.Voice);
            }
            if (string.IsNullOrWhiteSpace(Item.Text))
            {
                Item.Text = "N";
            }
            else { ValidateBooleanString("Text", Item.Text); }
        }

        /// <summary>
        /// Performs the vendor expiration date validation.
        /// </summary>
        private void PerformValidDateValidation()
        {
            if (!string.IsNullOrWhiteSpace(Item.VendorExpirationDate))
            {
                try
                {
                    // Parsed with the current culture only as a test; the parsed value is
                    // discarded.
                    Convert.ToDateTime(Item.VendorExpirationDate);
                }
                catch
                {
                    // An unreadable date is cleared instead of reported, so it never adds an
                    // error.
                    Item.VendorExpirationDate = null;
                }
            }
            else
            {
                Item.VendorExpirationDate = null;
            }
        }

        /// <summary>
        /// Performs the duplicate vendor validation.
        /// </summary>
        private void PerformDuplicateVendorValidation()
        {
            // Either a matching name or a matching code marks the row; the code lookup is skipped
            // when the code is blank.
            if (IsVendorInDatabase() || IsVendorCodeInDatabase())
            {
                Item.IsAlreadyInDB = true;
                // Do not add to error list. This is simply to indicate to the user and not 
                // to prevent import.
            }
        }

        #endregion General_Overrides

        #region Private_Methods

        /// <summary>
        /// Determines whether [is vendor in database].
        /// </summary>
        /// <returns></returns>
        private bool IsVendorInDatabase()
        {
            return ExistingVendorList.Contains(Item.VendorName);
        }

        /// <summary>
        /// Determines whether [is vendor code in database].
        /// </summary>
        /// <returns></returns>
        private bool IsVendorCodeInDatabase()
        {
            return (!string.IsNullOrWhiteSpace(Item.VendorCode) && ExistingVendorCodesList.Contains(Item.VendorCode.Trim().ToLower()));
        }

        #endregion Private_Methods

        #region Private_Data

        private IList<string> _existingVendorList;

        private IList<string> _existingVendorCodesList;

        /// <summary>
        /// Allowed values for the collection checks; matching ignores case and spaces, so the
        /// casing here only shapes the list shown in the error message.
        /// </summary>
        private readonly string[] _addressTypes = new[] { "Home", "Business", "P.O. Box", "Other" };

        private readonly string[] _phoneTypes = new[] { "Home", "Business", "Fax", "Mobile", "Other" };

        private readonly string[] _emailTypes = new[] { "Personal", "Business", "Other" };

        #endregion Private_Data
    }
}

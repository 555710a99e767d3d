/*
 * Stores a dealer's e-check credentials as a bindable model whose setters raise change
 * notifications through Prism's SetProperty. The licence number loses its dashes when assigned, so
 * the column indexer validates the stored form. Error runs every property name through that
 * indexer, joins the messages it returns and copies them into ErrorText, so reading Error also
 * notifies bound views of the combined text.
 */
using Axis.Shared.Common.Helpers;
using Prism.Mvvm;
using System;
using System.ComponentModel;
using System.Linq;

namespace AxisBusinessService.Model.Firearms
{
    public class NicsECheckCredentialModel : BindableBase, IDataErrorInfo
    {
        string _fflid;
        string _contactPhone;
        string _contactPhoneExt;
        string _authorizedMachineName;
        string _errorText;
        string _privateCertificateSerialNumber;
        string _privateCertificateStatus;
        string _publicCertificateStatus;
        string _publicFbiCertificateSerialNumber;
        bool _isTest;

        public int NicsECheckCredentialID { get; set; }
        /// <summary>
        /// Null stays null, and "1-23-456" becomes "123456" before SetProperty compares it, so
        /// entering the same number with different dashes raises no change notification.
        /// </summary>
        public string FFLID { get { return _fflid; } set { value = value != null ? value.Replace("-", "") : null; SetProperty(ref _fflid, value); } }
        public string ContactPhone { get { return _contactPhone; } set { SetProperty(ref _contactPhone, value); } }
        public string ContactPhoneExt { get { return _contactPhoneExt; } set { SetProperty(ref _contactPhoneExt, value); } }
        public string AuthorizedMachineName { get { return _authorizedMachineName; } set { SetProperty(ref _authorizedMachineName, value); } }
        public string PrivateCertificateSerialNumber { get { return _privateCertificateSerialNumber; } set { SetProperty(ref _privateCertificateSerialNumber, value); } }
        public string PublicFbiCertificateSerialNumber { get { return _publicFbiCertificateSerialNumber; } set { SetProperty(ref _publicFbiCertificateSerialNumber, value); } }
        public string PublicCertificateStatus { get { return _publicCertificateStatus; } set { SetProperty(ref _publicCertificateStatus, value); } }
        public string PrivateCertificateStatus { get { return _privateCertificateStatus; } set { SetProperty(ref _privateCertificateStatus, value); } }
        public bool IsTest { get { return _isTest; } set { SetProperty(ref _isTest, value); } }
        /// <summary>
        /// Only these two names are checked; any other column name returns null, which means valid.
        /// </summary>
        public string this[string columnName]
        {
            get
            {
                if (columnName == "AuthorizedMachineName")
                {
                    if (string.IsNullOrEmpty(AuthorizedMachineName))
                    {
                        return "Authorized Machine Name is Required";
                    }
                }
                else if (columnName == "FFLID")
                {
                    if (string.IsNullOrEmpty(FFLID))
                    {
                        return "FFL ID is Required";
                    }

                    // This runs only after the empty check, so the helper never receives null or
                    // an empty string here.
                    if (!ValidationHelper.IsValidFFLNoDashes(FFLID))
                    {
                        return "FFL ID is Invalid";
                    }
                }

                return null;
            }
        }

        public virtual string Error
        {
            get
            {
                // Property names the indexer doesn't check give null and are dropped here, leaving
                // only real failures.
                var errorList = TypeDescriptor.GetProperties(this)
                    .Cast<PropertyDescriptor>()
                    .Select(prop => this[prop.Name])
                    .Where(err => !string.IsNullOrWhiteSpace(err));
                var errorMessage = string.Join(Environment.NewLine, errorList);

                // When nothing fails, the joined text is an empty string rather than null, and
                // SetProperty raises a notification only when the text has changed.
                ErrorText = errorMessage;

                return errorMessage;

            }
        }
        public String ErrorText { get { return _errorText; } set { SetProperty(ref _errorText, value); } }

    }
}

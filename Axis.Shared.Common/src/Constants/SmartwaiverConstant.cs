/*
 * Holds the strings used to query the Smartwaiver waiver service and present its results:
 * query-string fragments, XML element names read from responses, date formats for URL values,
 * participant labels with hover texts, and status and error messages. Strings with placeholders
 * are meant for string.Format, where {0} takes the single value each one carries.
 */
namespace Axis.Shared.Common.Constants
{
    public class SmartwaiverConstant
    {
        #region API Query String Parameters
        public const string ApiKey = "SMARTWAIVER_API_KEY";
        /// <summary>
        /// Each fragment starts with an ampersand, so it is appended after a URL that already has a
        /// query string; {0} takes the value, so ApiParameterRecordLimit with 50 gives
        /// &amp;rest_limit=50.
        /// </summary>
        public const string ApiParameterRecordLimit = "&rest_limit={0}";
        public const string ApiParameterRecordOffset = "&rest_offset={0}";
        public const string ApiParameterLastName = "&rest_request_lastname={0}";
        public const string ApiParameterCreatedInPastHours = "&rest_request_hours={0}";
        public const string ApiParameterAcceptedInPastHours = "&rest_accepted_hours={0}";
        public const string ApiParameterCreatedAfterDate = "&rest_request_utc={0}";
        public const string ApiParameterAcceptedAfterDate = "&rest_request_accepted_utc={0}";
        public const string ApiParameterWaiverId = "&rest_waiverid={0}";
        public const string ApiParameterParticipantId = "&rest_participant_id={0}";
        public const string ApiParameterSinceWaiverId = "&rest_since_waiverid={0}";
        /// <summary>
        /// Flags without {0}, such as this one and ApiParameterExcludePendingWaivers, are appended
        /// as they stand.
        /// </summary>
        public const string ApiParameterAscending = "&rest_asc";
        public const string ApiParameterDateOfBirth = "&rest_request_dob={0}";
        public const string ApiParameterTag = "&rest_request_tag={0}";
        public const string ApiParameterExcludePendingWaivers = "&rest_excludependingwaivers";
        /// <summary>
        /// This one also takes {0}, but unlike the others its key begins with restapi_ instead of
        /// rest_.
        /// </summary>
        public const string ApiParameterPdfUrl = "&restapi_viewpdf={0}";
        #endregion

        #region XML parameters
        /// <summary>
        /// XML lookups compare element names case-sensitively, so each name must match the response
        /// text exactly.
        /// </summary>
        public const string ApiXmlWaiverId = "waiver_id";
        public const string ApiXmlParticipantId = "participant_id";
        public const string ApiXmlFirstName = "firstname";
        public const string ApiXmlMiddleName = "middlename";
        public const string ApiXmlLastName = "lastname";
        public const string ApiXmlDateOfBirth = "dob";
        public const string ApiXmlDateCreated = "date_created_utc";
        public const string ApiXmlDateAccepted = "date_accepted_utc";
        public const string ApiXmlPdfUrl = "pdf_url";
        public const string ApiXmlPendingEmailValidation = "pending_email_validation";
        public const string ApiXmlWaiverTitle = "waiver_title";   
        public const string ApiXmlPhone = "phone";
        public const string ApiXmlPrimaryEmail = "primary_email";
        public const string ApiXmlWebBrowsersUserAgent = "web_browsers_user_agent";
        public const string ApiXmlCompletedFromIpAddress = "completed_from_ip_address";
        public const string ApiXmlMarketingAllowed = "marketingallowed";
        public const string ApiXmlWaiverTypeGuid = "waiver_type_guid"; //Description IS the guid
        public const string ApiXmlCompletedAtKiosk = "completed_at_kiosk";
        public const string ApiXmlNumberOfAutoPhotos = "how_many_auto_photo_capture_photographs_captured";
        #endregion

        #region URL Date Formats
        /// <summary>
        /// UrlDate yields a hyphenated year-month-day value; UrlDoBDate gives the same order as
        /// eight digits with no separators.
        /// </summary>
        public const string UrlDate = "yyyy-MM-dd";
        public const string UrlDoBDate = "yyyyMMdd";
        #endregion

        #region XML Messages
        public const string PdfDidNotDownload = "PDF Did Not Download";
        #endregion

        #region URL
        /// <summary>
        /// Takes the waiver id in {0}, the same value that ApiParameterWaiverId carries.
        /// </summary>
        public const string ApiWaiverConsoleUrl = "https://www.smartwaiver.com/api/v3/openinconsole/?rest_waiverid={0}";
        #endregion

        #region Participant Tooltips
        /// <summary>
        /// Each label has a Hover companion holding its tooltip text.
        /// </summary>
        public const string LastName = "Last Name";
        public const string LastNameHover = "Last name of Smartwaiver participant";
        public const string FirstName = "First Name";
        public const string FirstNameHover = "First name of Smartwaiver participant";
        public const string MiddleName = "Middle Name";
        public const string MiddleNameHover = "Middle name of Smartwaiver participant";
        public const string WaiverTitle = "Waiver Title";
        public const string WaiverTitleHover = "Title of Smartwaiver";
        public const string DateOfBirth = "Date of Birth";
        public const string DateOfBirthHover = "Date of Birth of Smartwaiver participant";
        public const string DateCreated = "Date Created";
        public const string DateCreatedHover = "Date participant created waiver";
        public const string DateAccepted = "Date Accepted";
        public const string DateAcceptedHover = "Date participant waiver accepted";
        public const string Phone = "Phone Number";
        public const string PhoneHover = "Phone number of Smartwaiver participant";
        public const string Email = "Email";
        public const string EmailHover = "Email of Smartwaiver participant";
        public const string EmailValidated = "Email Validated";
        public const string EmailValidatedHover = "Email has been validated by Smartwaiver participant";
        #endregion

        #region Messages and Errors
        /// <summary>
        /// The first line is fixed, and {0} on the second line takes the failure detail.
        /// </summary>
        public const string TestFailure = "Test Not Successful\r\n{0}";
        public const string TestSuccess = "Test Successful";
        /// <summary>
        /// InvalidApiKey differs from InvalidApiKeyMessage only in case, so an ordinal comparison
        /// treats them as different strings.
        /// </summary>
        public const string InvalidApiKeyMessage = "Invalid API Key";
        public const string InvalidApiKey = "INVALID API KEY";
        /// <summary>
        /// Message for a call that succeeded but returned no participants.
        /// </summary>
        public const string ParticipantsReturnEmpty = "Call to the Smartwaiver API returned 0 results";
        /// <summary>
        /// {0} follows the fixed sentence and takes the error detail.
        /// </summary>
        public const string CommunicationError = "Unable to communicate with Smartwaiver. {0}";
        #endregion
    }
}

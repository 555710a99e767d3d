/*
 * Holds per-store settings as a flat set of auto-properties with no logic: identity strings, mail
 * settings, percentages, notice values, feature flags, version strings and dates. Nothing here
 * validates the values or links one to another, so whatever fills the object decides their content
 * and consistency. Non-nullable value properties fall back to their type defaults (0 or false)
 * when never set. The nullable ones near the end can tell "not set" apart from zero or false.
 */
using System;

namespace DradaRex.Common.AxisMessages.Model
{
    public class StoreInformation
    {
        public int CompanyStoreID { get; set; }
        public String StoreKey { get; set; }
        public String StoreName { get; set; }
        public String StoreNumber { get; set; }
        /// <summary>
        /// A plain int rather than a DayOfWeek, so no range is enforced, and an unset instance
        /// reads 0.
        /// </summary>
        public int WorkWeekStartDay { get; set; }
        public String BasePath { get; set; }
        public String SMTPOut { get; set; }
        public String OutgoingEmailUsername { get; set; }
        public String OutgoingEmailPassword { get; set; }
        public String ReturnEmailAddr { get; set; }
        public int POSTimeoutSeconds { get; set; }
        public int LayawayDownPmtPct { get; set; }
        public int SpecialOrderDownPmtPct { get; set; }
        /// <summary>
        /// Unlike the integer percentage properties around it, this one is decimal, so it can hold
        /// a fractional value such as 12.5.
        /// </summary>
        public decimal DiscountLimitPct { get; set; }
        public int MembershipExpirationNotice { get; set; }
        public int LayawayPaymentDueNotice { get; set; }
        public int BirthdayCardAdvance { get; set; }
        public int CreditCardExpirationNotice { get; set; }
        public int HouseAccountDueNotice { get; set; }
        public String EmailAddrBoundBookPrintNotice { get; set; }
        public bool ClassRegistrationCloud { get; set; }
        public bool GiftCardPurchaseCloud { get; set; }
        public bool ListNewGunsOnline { get; set; }
        public bool ListUsedGunsOnline { get; set; }
        public bool RangeReservationsCloud { get; set; }
        public String EmailAddrFed33104 { get; set; }
        public String EmailAddrCLEO33104 { get; set; }
        public String FaxNumberFed331012 { get; set; }
        /// <summary>
        /// Held as a long with no conversion here, and it reads 0 until something assigns it.
        /// </summary>
        public long LastSynchTick { get; set; }
        public String POSBackground { get; set; }
        public String EmailReceiving { get; set; }
        public String EmailPurchasing { get; set; }
        public String EmailFirearms { get; set; }
        public String EmailStoreManager { get; set; }
        public String ServerName { get; set; }
        public int LayawayRestockingPct { get; set; }
        public int SpecialOrderRestockingPct { get; set; }
        public String PasswordPolicy { get; set; }
        /// <summary>
        /// A plain int with no range check, and it reads 0 when never set.
        /// </summary>
        public int SMTPPort { get; set; }
        public bool AutoPrintFirearmReceipt { get; set; }
        public bool GenderRequired { get; set; }
        public bool ShowOverShortAmounts { get; set; }
        public bool PrintCustomerPhoneNumberOnReceipt { get; set; }
        public bool LayawayTaxDueAtInception { get; set; }
        public bool EnableSSL { get; set; }
        /// <summary>
        /// Kept as a single byte, so it can only hold 0 to 255, and an unset instance reads 0.
        /// </summary>
        public byte AccountingType { get; set; }
        public bool PrintLabelsInReceivingDefault { get; set; }
        public bool PrintLabelsInInvoicingDefault { get; set; }
        public bool IsMultistoreEnabled { get; set; }
        public String QbPtFileName { get; set; }
        public String QbPtFilePath { get; set; }
        public String PBlock { get; set; }
        public String DataCenterVersion { get; set; }
        public String RegisterVersion { get; set; }
        public String DbVersion { get; set; }
        public DateTime? InstallationDate { get; set; }
        public DateTime? ConversionDate { get; set; }
        public DateTime? AccountingPostingPeriodCutoffDate { get; set; }
        public decimal? GiftCardLimit { get; set; }
        public int? LongGunWaitingDays { get; set; }
        public int? HandGunWaitingDays { get; set; }
        public bool? RequireCustomer { get; set; }
        public bool? AutomaticPay { get; set; }
        public bool? IsVendorProductDetailsDisabled { get; set; }
        /// <summary>
        /// Nothing here checks that the string is a valid identifier, and it stays null until
        /// assigned.
        /// </summary>
        public string TimeZoneInfoId { get; set; }
    }
}

/*
 * Holds one firearm line of the sale record as the report binds it, with computed properties that
 * turn stored values into display text. For each box, the review mark builds a field label from a
 * template and the Line number, looks that label up in E4473ReviewList, and shows "X" when a
 * review id above zero is found. The report strings HTML-encode the current value and put the
 * struck-through original in front of it when one is present and differs. Nothing is cached, so
 * Line and E4473ReviewList must be set before these properties are read.
 */
using AxisBusinessService.Model.Firearms;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace Axis.WPF.Common.Reports
{
    public class Form4473Firearm
    {
        public int Line { get; set; }
        public string LineString { get => $"{Line}."; }
        public string MfgImporter { get; set; }
        public string Model { get; set; }
        public string Serial { get; set; }
        public string Type { get; set; }
        public string Caliber { get; set; }
        public bool Pawn { get; set; }
        public long E4473ItemsId { get; set; }
        public IEnumerable<E4473ReviewModel> E4473ReviewList { get; set; }
        public long AuditManufacturerAndImporterId { get { return GetReviewId(AuditManufacturerAndImporterField); } }
        public long AuditModelId { get { return GetReviewId(AuditModelField); } }
        public long AuditSerialNumberId { get { return GetReviewId(AuditSerialNumberField); } }
        public long AuditTypeId { get { return GetReviewId(AuditTypeField); } }
        public long AuditCaliberGaugeId { get { return GetReviewId(AuditCaliberGaugeField); } }
        /// <summary>
        /// A null review list or no matching label gives id 0, so the box stays empty.
        /// </summary>
        public string AuditManufacturerAndImporter { get { return (AuditManufacturerAndImporterId > 0) ? "X" : string.Empty; } }
        public string AuditModel { get { return (AuditModelId > 0) ? "X" : string.Empty; } }
        public string AuditSerialNumber { get { return (AuditSerialNumberId > 0) ? "X" : string.Empty; } }
        public string AuditType { get { return (AuditTypeId  > 0) ? "X" : string.Empty; } }
        public string AuditCaliberGauge { get { return (AuditCaliberGaugeId > 0) ? "X" : string.Empty; } }
        public string AuditManufacturerAndImporterField { get { return AuditField("Box 24({0}): Manufacturer and Importer"); } }
        public string AuditModelField { get { return AuditField("Box 25({0}): Model"); } }
        public string AuditSerialNumberField { get { return AuditField("Box 26({0}): Serial Number"); } }
        public string AuditTypeField { get { return AuditField("Box 27({0}): Type"); } }
        public string AuditCaliberGaugeField { get { return AuditField("Box 28({0}): Caliber or Gauge"); } }
        public int InventoryNumber { get; set; }
        public bool IsOriginalPresent { get; set; }
        public string OriginalMfgImporter { get; set; }
        public string OriginalSerial { get; set; }
        public string OriginalCaliber { get; set; }
        public string OriginalType { get; set; }
        public string OriginalModel { get; set; }
        /// <summary>
        /// Each report string pairs a current value with its Original counterpart; the Corrected
        /// properties below take no part in it.
        /// </summary>
        public string ReportMfgImporter { get { return GetReportString(MfgImporter, OriginalMfgImporter); } }
        public string ReportSerial { get { return GetReportString(Serial, OriginalSerial); } }
        public string ReportCaliber { get { return GetReportString(Caliber, OriginalCaliber); } }
        public string ReportType { get { return GetReportString(Type, OriginalType); } }
        public string ReportModel { get { return GetReportString(Model, OriginalModel); } }

        private string GetReportString(string currentValue, string originalValue)
        {
            // The comparison is exact, case-sensitive string equality, so a change of case alone
            // also shows as a correction.
            if (IsOriginalPresent && currentValue != originalValue)
            {
                // Both values are encoded, so markup in the data shows as text, while the span
                // stays live HTML for the report's rich text.
                return $"<span style = \"text-decoration: line-through\" > {HttpUtility.HtmlEncode(originalValue)}</span> {HttpUtility.HtmlEncode(currentValue)}";
            }
            else
            {
                return HttpUtility.HtmlEncode(currentValue);
            }
        }

        public string CorrectedMfgImporter { get; set; }
        public string CorrectedSerial { get; set; }
        public string CorrectedCaliber { get; set; }
        public string CorrectedType { get; set; }
        public string CorrectedModel { get; set; }

        private string AuditField(string field) { return string.Format(field, Line); }
        /// <summary>
        /// The first entry whose E4473Field equals the label wins, so duplicate entries beyond it
        /// are ignored.
        /// </summary>
        private long GetReviewId(string field)
        {
            if (E4473ReviewList == null)
            {
                return 0;
            }

            return E4473ReviewList.FirstOrDefault(x => x.E4473Field.Equals(field))?.E4473ReviewId ?? 0;
        }
    }
}

namespace AxisBusinessService.Model.Firearms
{
    using System;
    using Axis.Shared.Common;
    using Prism.Mvvm;

    /// <summary>
    /// E4473 Review Bound Book Model.
    /// </summary>
    public class E4473ReviewBoundBookModel : BindableBase
    {
        /// <summary>
        /// E4473 Inventory ID that is corresponding to SerialNumber.
        /// </summary>
        public long? InventoryNumber { get; set; }

        /// <summary>
        /// Log number that's marked on the firearm. 
        /// </summary>
        /// <value>The log number.</value>
        public string LogNumber
        {
            // A null InventoryNumber gives "".
            get { return this.InventoryNumber.ToString(); }
        }

        /// <summary>
        /// Gets or sets the manufacturer.
        /// </summary>
        public string Manufacturer { get; set; }

        /// <summary>
        /// Gets or sets the importer.
        /// </summary>
        public string Importer { get; set; }

        /// <summary>
        /// Concatenation of Manufacturer + delimiter + Importer
        /// </summary>
        public string ManufacturerImporter
        {
            // Always contains " / ", even when one or both sides are empty.
            get { return string.Format("{0} / {1}", this.Manufacturer, this.Importer); }
        }

        /// <summary>
        /// Model name
        /// </summary>
        public string Model { get; set; }

        /// <summary>
        /// Firearm serial number
        /// </summary>
        public string SerialNumber { get; set; }

        /// <summary>
        /// Type Of Action like: pistol , shotgun etc
        /// </summary>
        public string TypeOfAction { get; set; }

        /// <summary>
        /// Gaugue or Caliber
        /// </summary>
        public string GaugeCaliber { get; set; }

        /// <summary>
        /// Acquisition Date
        /// </summary>
        public DateTime? AcquisitionDate { get; set; }

        /// <summary>
        /// Acquisition Date displayed as string text
        /// </summary>
        public string AcquisitionDateString
        {
            // Empty text when there is no date; otherwise the current culture's short date.
            get { return this.AcquisitionDate?.ToShortDateString() ?? ""; }
        }

        /// <summary>
        /// Gets or sets the vendor name.
        /// </summary>
        public string AcquisitionVendorName { get; set; }

        /// <summary>
        /// Federal Firearm Licence.
        /// </summary>
        public string AcquisitionFfl { get; set; }

        /// <summary>
        /// Gets or sets the first name.
        /// </summary>
        public string AcquisitionFirstName { get; set; }

        /// <summary>
        /// Gets or sets the last name.
        /// </summary>
        public string AcquisitionLastName { get; set; }

        /// <summary>
        /// Gets or sets the middle name.
        /// </summary>
        public string AcquisitionMiddleName { get; set; }

        /// <summary>
        /// Gets or sets the suffix.
        /// </summary>
        public string AcquisitionSuffix { get; set; }

        /// <summary>
        /// Gets or sets the address 1.
        /// </summary>
        /// <value>
        /// Street Address. 
        /// </value>
        public string AcquisitionAddress { get; set; }

        /// <summary>
        /// Gets or sets the city.
        /// </summary>
        public string AcquisitionCity { get; set; }

        /// <summary>
        /// Gets or sets the state.
        /// </summary>
        public string AcquisitionState { get; set; }

        /// <summary>
        /// Gets or sets the zip.
        /// </summary>
        /// <value>
        /// The zip.
        /// </value>
        public string AcquisitionZip { get; set; }

        /// <summary>
        /// Gets the name and address.
        /// </summary>
        /// <value>
        /// The name and address.
        /// </value>
        public string AcquisitionNameAddress
        {
            get
            {
                // Assuming that individuals does not have FFL numbers 
                // but since the data is nullable and some of our data doesn't have 
                // FFL numbers, we filtered based on this pattern of returned result.
                if (string.IsNullOrWhiteSpace(this.AcquisitionVendorName))
                {
                    // With no vendor the acquirer is an individual: the name line, then the
                    // address line. The Replace removes ", ," where an address part is empty;
                    // empty name parts leave extra spaces.
                    return string.Format("{0} {1} {2} {3}", this.AcquisitionFirstName?.Trim() ?? "", this.AcquisitionMiddleName?.Trim() ?? "", this.AcquisitionLastName?.Trim() ?? "", this.AcquisitionSuffix?.Trim() ?? "") + Environment.NewLine + string.Format("{0}, {1}, {2} {3}", this.AcquisitionAddress?.Trim() ?? "", this.AcquisitionCity?.Trim() ?? "", this.AcquisitionState?.Trim() ?? "", this.AcquisitionZip?.Trim() ?? "").Replace(", ,", "").Trim();
                }
                else if (string.IsNullOrWhiteSpace(this.AcquisitionFfl) && !string.IsNullOrWhiteSpace(this.AcquisitionAddress))
                {
                    // A vendor without an FFL but with an address is shown with its address; the
                    // name line is not trimmed.
                    return string.Format("{0}", this.AcquisitionVendorName) + Environment.NewLine + string.Format("{0}, {1}, {2} {3}", this.AcquisitionAddress?.Trim() ?? "", this.AcquisitionCity?.Trim() ?? "", this.AcquisitionState?.Trim() ?? "", this.AcquisitionZip?.Trim() ?? "").Trim();
                }
                else
                {
                    // Any other vendor is shown as its name followed by its FFL.
                    return string.Format("{0} {1}", this.AcquisitionVendorName, this.AcquisitionFfl).Trim();
                }
            }
        }

        /// <summary>
        /// Disposition Date
        /// </summary>
        public DateTime? DispositionDate { get; set; }

        /// <summary>
        /// Disposition Date displayed as string text
        /// </summary>
        public string DispositionDateString
        {
            get { return this.DispositionDate?.ToShortDateString() ?? ""; }
        }

        /// <summary>
        /// Gets or sets the vendor name.
        /// </summary>
        public string DispositionVendorName { get; set; }

        /// <summary>
        /// Gets or sets Federal Firearm Licence
        /// </summary>
        public string DispositionFfl { get; set; }

        /// <summary>
        /// Gets or sets the first name.
        /// </summary>
        public string DispositionFirstName { get; set; }

        /// <summary>
        /// Gets or sets the last name.
        /// </summary>
        public string DispositionLastName { get; set; }

        /// <summary>
        /// Gets or sets the middle name.
        /// </summary>
        public string DispositionMiddleName { get; set; }

        /// <summary>
        /// Gets or sets the suffix.
        /// </summary>
        public string DispositionSuffix { get; set; }

        /// <summary>
        /// Gets or sets the disposition street address which includes number and street.
        /// </summary>
        public string DispositionAddress { get; set; }

        /// <summary>
        /// Gets or sets the city.
        /// </summary>
        public string DispositionCity { get; set; }

        /// <summary>
        /// Gets or sets the state.
        /// </summary>
        public string DispositionState { get; set; }

        /// <summary>
        /// Gets or sets the zip.
        /// </summary>
        public string DispositionZip { get; set; }

        /// <summary>
        /// Gets the name.
        /// </summary>
        public string DispositionName
        {
            get
            {
                // Assuming that individuals does not have FFL numbers 
                // but since the data is nullable and some of our data doesn't have 
                // FFL numbers, we filtered based on this pattern of returned result.
                if (string.IsNullOrWhiteSpace(this.DispositionVendorName))
                {
                    // Individual's name; empty parts leave doubled spaces, and the result is not
                    // trimmed.
                    return string.Format("{0} {1} {2} {3}", this.DispositionFirstName?.Trim() ?? "", this.DispositionMiddleName?.Trim() ?? "", this.DispositionLastName?.Trim() ?? "", this.DispositionSuffix?.Trim() ?? "");
                }
                else
                {
                    // Unlike the acquisition side, the vendor and FFL are not trimmed.
                    return string.Format("{0} {1}", this.DispositionVendorName, this.DispositionFfl);
                }
            }
        }

        /// <summary>
        /// Gets the name and address.
        /// </summary>
        public string DispositionNameAddress
        {
            get
            {
                // The ", ," cleanup works only when parts are empty in the middle; if everything
                // is empty the result is ",  " trimmed to ",".
                return string.Format("{0}, {1}, {2} {3}", this.DispositionAddress?.Trim() ?? "", this.DispositionCity?.Trim() ?? "", this.DispositionState?.Trim() ?? "", this.DispositionZip?.Trim() ?? "").Replace(", ,", "").Trim();
            }
        }
    }
}

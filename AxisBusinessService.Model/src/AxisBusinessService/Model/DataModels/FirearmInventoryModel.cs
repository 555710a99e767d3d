/*
 * Holds a firearm inventory record that extends a received serial item with condition, status,
 * location, pricing and inventory numbers. GaugeCaliber, TypeOfAction and Location keep a private
 * backing field and return an empty string when it is null, so readers never get null from them. A
 * copy constructor builds a new record from an existing one, field by field.
 */
using System;

namespace AxisBusinessService.Model.DataModels
{
    /// <summary>
    /// The Firearm inventory model class.
    /// </summary>
    public class FirearmInventoryModel : ReceivedSerialItemModel
    {
        /// <summary>
        /// The _location
        /// </summary>
        private string _location;
        /// <summary>
        /// Backing fields for the two overridden base properties; they stay null until set, and the
        /// getters hide that null.
        /// </summary>
        private string _gaugeCaliber;
        private string _typeOfAction;

        /// <summary>
        /// Overrides the virtual base property so that reading a null or unset value yields an
        /// empty string; setting null is accepted and stored as null.
        /// </summary>
        public override string GaugeCaliber
        {
            get
            {
                return _gaugeCaliber == null ? string.Empty : _gaugeCaliber;
            }
            set
            {
                _gaugeCaliber = value;
            }
        }

        public override string TypeOfAction
        {
            get
            {
                return _typeOfAction == null ? string.Empty : _typeOfAction;
            }
            set
            {
                _typeOfAction = value;
            }
        }

        public string Condition { get; set; }

        public string Status { get; set; }

        public string Location
        {
            get
            {
                return _location == null ? string.Empty : _location;
            }

            set
            {
                _location = value;
            }
        }

        public bool? PublicDisplay { get; set; }

        public bool? Antique { get; set; }

        public long? InvNbr { get; set; }

        public string NewUsed { get; set; }

        public decimal? SalesPrice { get; set; }

        /// <summary>
        /// InventoryNumber is an int while InvNbr is a nullable long; the copy constructor copies
        /// InvNbr but not InventoryNumber.
        /// </summary>
        public int InventoryNumber { get; set; }

        public DateTime? AcquisitionDate { get; set; }

        /// <summary>
        /// Gets or sets the firearm description.
        /// </summary>
        /// <value>
        /// The firearm description.
        /// </value>
        public string FirearmDescription { get; set; }

        public FirearmInventoryModel() : base() { }

        /// <summary>
        /// Copies the listed values one by one; copy must not be null or the first read throws
        /// NullReferenceException. ReceivedItemId, VendorPartNumber, IsManufacturingBoundBook,
        /// InventoryNumber, AcquisitionDate and FirearmDescription are not copied and keep their
        /// defaults.
        /// </summary>
        public FirearmInventoryModel(FirearmInventoryModel copy)
        {
            Id = copy.Id;
            Manufacturer = copy.Manufacturer;
            Importer = copy.Importer;
            Model = copy.Model;
            SerialNumber = copy.SerialNumber;
            BarrelLength = copy.BarrelLength;
            // Reading through the source's getters means a null caliber or action in the source
            // becomes an empty string in the copy.
            _gaugeCaliber = copy.GaugeCaliber;
            _typeOfAction = copy.TypeOfAction;
            Description = copy.Description;
            Condition = copy.Condition;
            Status = copy.Status;
            Location = copy.Location;
            PublicDisplay = copy.PublicDisplay;
            Antique = copy.Antique;
            UPC = copy.UPC;
            ProductId = copy.ProductId;
            ManufacturerNbr = copy.ManufacturerNbr;
            InvNbr = copy.InvNbr;
            NewUsed = copy.NewUsed;
            CustomerName = copy.CustomerName;
            Cost = copy.Cost;
            SalesPrice = copy.SalesPrice;
            IsForm331012Firearm = copy.IsForm331012Firearm;
        }
    }
}

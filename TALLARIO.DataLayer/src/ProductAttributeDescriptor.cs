/*
 * Links a product to an attribute and a descriptor for a given company and store, one row per
 * combination. It carries the three foreign key ids alongside matching navigation properties, plus
 * the usual audit fields and Active flag. Every setter stores its value and then raises
 * PropertyChanged, and ToString shows only the row id. There is no validation on this type.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using TALLARIO.DataLayer.Interfaces;

namespace TALLARIO.DataLayer
{
    [ExcludeFromCodeCoverage]
    [AxisBusinessService.Model.DataModels.AxisTable(TableName = "tblProductAttributeDesc",
    ExportCsv = true, ImportCsv = true, SyncNew = true, SyncUpdate = true)]
    public class ProductAttributeDescriptor : DataLayerBase, INotifyPropertyChanged, IStandardFields, ICompanyStore
    {
        #region properties
        /// <summary>
        /// The row id, marked as identity; ToString prints only this value, so a new instance shows
        /// "0".
        /// </summary>
        [AxisBusinessService.Model.DataModels.Identity]
        public long ProductAttributeDescID { get { return _ProductAttributeDescID; } set { _ProductAttributeDescID = value; OnPropertyChanged(new PropertyChangedEventArgs("ProductAttributeDescID")); } }
        private long _ProductAttributeDescID;

        /// <summary>
        /// ProductID, AttributeID and DescriptorID share key sequence number 1, while CompanyID and
        /// StoreID use 0.
        /// </summary>
        [AxisBusinessService.Model.DataModels.AxisColumn(KeyFieldSequenceNumber = 1)]
        public long ProductID { get { return _ProductID; } set { _ProductID = value; OnPropertyChanged(new PropertyChangedEventArgs("ProductID")); } }
        private long _ProductID;

        [AxisBusinessService.Model.DataModels.AxisColumn(KeyFieldSequenceNumber = 1)]
        public int AttributeID { get { return _AttributeID; } set { _AttributeID = value; OnPropertyChanged(new PropertyChangedEventArgs("AttributeID")); } }
        private int _AttributeID;

        [AxisBusinessService.Model.DataModels.AxisColumn(KeyFieldSequenceNumber = 0)]
        public int CompanyID { get { return _CompanyID; } set { _CompanyID = value; OnPropertyChanged(new PropertyChangedEventArgs("CompanyID")); } }
        private int _CompanyID;

        [AxisBusinessService.Model.DataModels.AxisColumn(KeyFieldSequenceNumber = 0)]
        public int StoreID { get { return _StoreID; } set { _StoreID = value; OnPropertyChanged(new PropertyChangedEventArgs("StoreID")); } }
        private int _StoreID;

        [AxisBusinessService.Model.DataModels.AxisColumn(KeyFieldSequenceNumber = 1)]
        public int DescriptorID { get { return _DescriptorID; } set { _DescriptorID = value; OnPropertyChanged(new PropertyChangedEventArgs("DescriptorID")); } }
        private int _DescriptorID;

        /// <summary>
        /// DefaultValue here is attribute metadata only; the backing field still starts at 0 on a
        /// new instance.
        /// </summary>
        [AxisBusinessService.Model.DataModels.AxisColumn(DefaultValue = "1")]
        public int UpdateUserID { get { return _UpdateUserID; } set { _UpdateUserID = value; OnPropertyChanged(new PropertyChangedEventArgs("UpdateUserID")); } }
        private int _UpdateUserID;

        public System.DateTime UpdateDateTime { get { return _UpdateDateTime; } set { _UpdateDateTime = value; OnPropertyChanged(new PropertyChangedEventArgs("UpdateDateTime")); } }
        private System.DateTime _UpdateDateTime;

        [AxisBusinessService.Model.DataModels.AxisColumn(DefaultValue = "''")]
        public string UpdateMachineName { get { return _UpdateMachineName; } set { _UpdateMachineName = value; OnPropertyChanged(new PropertyChangedEventArgs("UpdateMachineName")); } }
        private string _UpdateMachineName = string.Empty;

        /// <summary>
        /// Active starts false in memory, although its attribute lists a default of 1.
        /// </summary>
        [AxisBusinessService.Model.DataModels.AxisColumn(DefaultValue = "1")]
        public bool Active { get { return _Active; } set { _Active = value; OnPropertyChanged(new PropertyChangedEventArgs("Active")); } }
        private bool _Active;
        #endregion
        #region constructors
        public ProductAttributeDescriptor()
        {

        }
        #endregion
        #region Associations
        /// <summary>
        /// 
        /// SourceTable: tblProductAttributeDesc SourceColumn: AttributeID
        /// DestinationTable: tblAttribute DestinationColumn: AttributeID
        /// </summary>
        public virtual Attribute Attribute
        {
            // Setting this reference leaves AttributeID unchanged, and setting AttributeID leaves
            // this reference unchanged. Callers that change one must keep the other in step.
            get { return _Attribute; }
            set
            {
                _Attribute = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Attribute"));
            }
        }
        private Attribute _Attribute;
        /// <summary>
        /// 
        /// SourceTable: tblProductAttributeDesc SourceColumn: DescriptorID
        /// DestinationTable: tblDescriptor DestinationColumn: DescriptorID
        /// </summary>
        public virtual Descriptor Descriptor
        {
            // Same pairing as Attribute: this reference and DescriptorID are stored separately and
            // never synchronized by this class.
            get { return _Descriptor; }
            set
            {
                _Descriptor = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Descriptor"));
            }
        }
        private Descriptor _Descriptor;
        /// <summary>
        /// 
        /// SourceTable: tblProductAttributeDesc SourceColumn: ProductID
        /// DestinationTable: tblProduct DestinationColumn: ProductID
        /// </summary>
        public virtual Product Product
        {
            // Product and ProductID are likewise independent, so a caller that assigns a different
            // Product must also set ProductID for the two to agree.
            get { return _Product; }
            set
            {
                _Product = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Product"));
            }
        }
        private Product _Product;
        #endregion
        #region change notification
        /// <summary>
        /// Every setter, navigation ones included, raises this event with its own property name.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            // No event is raised when nothing is subscribed.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }
        #endregion change notification

        /// <summary>
        /// Shows the identity value formatted in the current culture, for example "42" for
        /// ProductAttributeDescID 42.
        /// </summary>
        public override string ToString()
        {
            return ProductAttributeDescID.ToString();
        }
    }
}

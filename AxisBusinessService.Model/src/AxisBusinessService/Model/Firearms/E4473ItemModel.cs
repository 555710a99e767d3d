/*
 * Holds one firearm line of a 4473 record beside user-entered corrections and checks that a reason
 * accompanies any correction. The plain current properties carry the recorded values. Each
 * correction setter raises change notification for itself and then for Reason, so a bound view
 * re-queries the IDataErrorInfo indexer for Reason whenever a correction is edited. The indexer
 * compares every correction against its current value, and Error gathers the indexer results over
 * all properties into one comma-separated string.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Prism.Mvvm;

namespace AxisBusinessService.Model.Firearms
{
    public class E4473ItemModel : BindableBase, IDataErrorInfo
    {
        /// <summary>
        /// These backing fields start as null, so a correction counts as different from any
        /// non-null current value until it is set to match.
        /// </summary>
        private string _reason;
        private string _correctionTypeOfAction;
        private string _correctionManufacturer;
        private string _correctionImporter;
        private string _correctionModel;
        private string _correctionSerialNumber;
        private string _correctionGaugeCaliber;

        /// <summary>
        /// Current values raise no change notification, so changing them after binding does not
        /// refresh the Reason check in the view.
        /// </summary>
        [Display(Name = "Manufacturer", Description = "Manufacturer Attribute Descriptor", GroupName = "Current")]
        public string Manufacturer { get; set; }

        [Display(Name = "Importer", Description = "Firearm Importer (if applicable)", GroupName = "Current")]
        public string Importer { get; set; }

        [Display(Name = "Model", Description = "Firearm Model", GroupName = "Current")]
        public string Model { get; set; }

        [Display(Name = "Serial #", Description = "Serial Number of Firearm", GroupName = "Current")]
        public string SerialNumber { get; set; }

        [Display(Name = "Caliber/Gauge", Description = "Caliber or Gauge of Firearm", GroupName = "Current")]
        public string GaugeCaliber { get; set; }

        [Display(Name = "Type Of Action", Description = "Action Type of Firearm", GroupName = "Current")]
        public string TypeOfAction { get; set; }

        [ReadOnly(false)]
        [MaxLength(50)]
        [Display(Name = "Manufacturer", Description = "Manufacturer Attribute Descriptor", GroupName = "Correction")]
        public string CorrectionManufacturer
        {
            get
            {
                return _correctionManufacturer;
            }
            set
            {
                SetProperty(ref _correctionManufacturer, value);
                // Without this notice the Reason error shown in the view would stay stale after a
                // correction is typed or undone, because validation is re-queried only for the
                // property named in a change notice.
                OnPropertyChanged(() => Reason); //manually notify when related property has changed
            }
        }
        
        [ReadOnly(false)]
        [MaxLength(50)]
        [Display(Name = "Importer", Description = "Firearm Importer (if applicable)", GroupName = "Correction")]
        public string CorrectionImporter
        {
            get
            {
                return _correctionImporter;
            }
            set
            {
                SetProperty(ref _correctionImporter, value);
                OnPropertyChanged(() => Reason); //manually notify when related property has changed
            }
        }
        
        [ReadOnly(false)]
        [MaxLength(50)]
        [Display(Name = "Model", Description = "Firearm Model", GroupName = "Correction")]
        public string CorrectionModel
        {
            get
            {
                return _correctionModel;
            }
            set
            {
                SetProperty(ref _correctionModel, value);
                OnPropertyChanged(() => Reason); //manually notify when related property has changed
            }
        }
        
        [ReadOnly(false)]
        [MaxLength(50)]
        [Display(Name = "Serial #", Description = "Serial Number of Firearm", GroupName = "Correction")]
        public string CorrectionSerialNumber
        {
            get
            {
                return _correctionSerialNumber;
            }
            set
            {
                SetProperty(ref _correctionSerialNumber, value);
                OnPropertyChanged(() => Reason); //manually notify when related property has changed
            }
        }
        
        [ReadOnly(false)]
        [MaxLength(50)]
        [Display(Name = "Caliber/Gauge", Description = "Caliber or Gauge of Firearm", GroupName = "Correction")]
        public string CorrectionGaugeCaliber
        {
            get
            {
                return _correctionGaugeCaliber;
            }
            set
            {
                SetProperty(ref _correctionGaugeCaliber, value);
                OnPropertyChanged(() => Reason); //manually notify when related property has changed
            }
        }
        
        [ReadOnly(false)]
        [MaxLength(50)]
        [Display(Name = "Type Of Action", Description = "Action Type of Firearm", GroupName = "Correction")]
        public string CorrectionTypeOfAction
        {
            get
            {
                return _correctionTypeOfAction;
            }
            set
            {
                SetProperty(ref _correctionTypeOfAction, value);
                OnPropertyChanged(() => Reason); //manually notify when related property has changed
            }
        }

        /// <summary>
        /// Reason is the only property that can carry a validation error; its setter notifies only
        /// itself, which is enough because the check reads its new value.
        /// </summary>
        [ReadOnly(false)]
        [MaxLength(50)]                 
        [Display(Name = "Reason", Description = "Reason", GroupName = "Reason")]
        public string Reason
        {
            get { return _reason; }
            set { SetProperty(ref _reason, value); }
        }

        [Display(AutoGenerateField = false)]
        public long E4473ItemsId { get; set; }

        #region IDataErrorInfo Implementation

        /// <summary>
        /// Returns an error only for the Reason column, and only when Reason is null, empty or
        /// whitespace while at least one of the six corrections differs from its current value by
        /// ordinal string comparison. Example: Manufacturer "A", CorrectionManufacturer "B" and
        /// Reason "  " give "Reason Required"; setting Reason to any text, or
        /// CorrectionManufacturer back to "A" with the others equal, gives null. Null and empty
        /// string count as different.
        /// </summary>
        public string this[string columnName]
        {
            get
            {
                if (columnName == "Reason" && string.IsNullOrWhiteSpace(Reason))
                    if (CorrectionManufacturer != Manufacturer ||
                        CorrectionImporter != Importer ||
                        CorrectionModel != Model ||
                        CorrectionSerialNumber != SerialNumber ||
                        CorrectionGaugeCaliber != GaugeCaliber ||
                        CorrectionTypeOfAction != TypeOfAction)
                        return "Reason Required";

                return null;
            }
        }

        /// <summary>
        /// Asks the indexer for every property TypeDescriptor reports, drops blank results and
        /// joins the rest with commas; only Reason can fail, so the result is either empty or
        /// "Reason Required".
        /// </summary>
        [Display(AutoGenerateField = false)]
        public string Error
        {
            get
            {
                var propertyErrorList =
                    TypeDescriptor.GetProperties(this)
                        .Cast<PropertyDescriptor>()
                        .Select(prop => this[prop.Name])
                        .Where(err => !string.IsNullOrWhiteSpace(err));

                return string.Join(",", propertyErrorList);
            }
        }
        #endregion
    }
}

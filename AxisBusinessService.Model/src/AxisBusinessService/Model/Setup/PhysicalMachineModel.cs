using AxisBusinessService.Model.Enums;
using System.ComponentModel.DataAnnotations;
using AxisCommonModel.Attributes;
using Prism.Mvvm;

namespace AxisBusinessService.Model.Setup
{
    /// <summary>
    /// Defines the <see cref="PhysicalMachineModel" />
    /// </summary>
    public class PhysicalMachineModel : BindableBase
    {
        /// <summary>
        /// Only IsPos and IsEmv raise change notifications for the grid.
        /// </summary>
        private bool _isPos;
        /// <summary>
        /// Nullable, so the EMV state can stay unknown rather than default to false.
        /// </summary>
        private bool? _isEmv;

        /// <summary>
        /// Gets or sets the PhysicalMachineMappingId
        /// </summary>
        [Display(AutoGenerateField = false)]
        public int PhysicalMachineMappingId { get; set; }

        /// <summary>
        /// Gets or sets the PaymentTerminalType
        /// </summary>
        [Display(AutoGenerateField = false)]
        public int? PaymentTerminalType { get; set; }

        /// <summary>
        /// Gets or sets the PaymentTerminalId
        /// </summary>
        [Display(AutoGenerateField = false)]
        public int? PaymentTerminalId { get; set; }

        /// <summary>
        /// Gets or sets the MacLabel
        /// </summary>
        [Display(AutoGenerateField = false)]
        public string MacLabel { get; set; }

        /// <summary>
        /// Gets or sets the Active
        /// </summary>
        [Display(AutoGenerateField = false)]
        public bool Active { get; set; }

        /// <summary>
        /// Gets or sets the MacKey
        /// </summary>
        [Display(AutoGenerateField = false)]
        public byte[] MacKey { get; set; }

        /// <summary>
        /// Gets or sets the LogicalMachineName
        /// </summary>
        [Display(Name = "Logical Name", Description = "Logical Name")]
        [ColumnGeneration(AggregateType = "Count")]
        public string LogicalMachineName { get; set; }

        /// <summary>
        /// Gets or sets the SystemEnvironmentMachineName
        /// </summary>
        [Display(Name = "Machine Name", Description = "Machine Name")]
        public string SystemEnvironmentMachineName { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether IsPos
        /// </summary>
        [Display(Name = "Is POS", Description = "Is POS")]
        public bool IsPos
        {
            get { return _isPos; }
            set { SetProperty(ref _isPos, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether IsEmv
        /// </summary>
        [Display(Name = "Is EMV", Description = "Is EMV")]
        public bool? IsEmv
        {
            get { return _isEmv; }
            set { SetProperty(ref _isEmv, value); }
        }
    }

    /// <summary>
    /// Defines the <see cref="PhysicalMachineRequestModel" />
    /// </summary>
    public class PhysicalMachineRequestModel
    {
        /// <summary>
        /// Defines the PhysicalMachineMappingId
        /// </summary>
        public int PhysicalMachineMappingId;

        /// <summary>
        /// Defines the IsOnlyActive
        /// </summary>
        public bool IsOnlyActive = true;
    }
}

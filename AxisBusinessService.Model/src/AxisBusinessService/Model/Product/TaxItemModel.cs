using Prism.Mvvm;
using System.ComponentModel.DataAnnotations;

namespace AxisBusinessService.Model.Product
{
    /// <summary>
    /// One tax type option for a product. Active raises change notification so a checkbox bound to
    /// it updates.
    /// </summary>
    public class TaxItemModel : BindableBase
    {
        /// <summary>
        /// Internal variable for Active property
        /// </summary>
        private bool _active;

        /// <summary>
        /// Gets or sets whether the tax type should be selected on load
        /// </summary>
        [Display(AutoGenerateField = true)]
        public bool Active
        {
            get { return _active; }

            set
            {
                SetProperty(ref _active, value);
            }
        }

        /// <summary>
        /// Gets or sets the identifier for the tax type
        /// </summary>
        [Display(AutoGenerateField = false)]
        public int Id { get; set; }

        /// <summary>
        /// Gets or sets the value entered by the user
        /// </summary>
        [Display(AutoGenerateField = false)]
        public string Value { get; set; }
    }
}

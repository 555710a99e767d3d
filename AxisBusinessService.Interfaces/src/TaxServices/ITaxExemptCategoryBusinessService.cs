using System;
using System.Collections.ObjectModel;
using AxisBusinessService.Model.Pricing;

namespace AxisBusinessService.Interfaces.TaxServices
{
    /// <summary>
    /// The tax exempt categories.
    /// </summary>
    public interface ITaxExemptCategoryBusinessService
    {
        /// <summary>
        /// Method to delete existing tax exempt category
        /// </summary>
        Boolean DeleteTaxExemptCategory(TaxExemptCategoryModel taxExemptCategory);

        /// <summary>
        /// Method to get Tax Exempt Category List
        /// </summary>
        ObservableCollection<TaxExemptCategoryModel> GetTaxExemptCategoryList();

        /// <summary>
        /// Udpate tax exempt
        /// </summary>
        void UpdateTaxExemptCategory(TaxExemptCategoryModel model, string newValue);

        /// <summary>
        /// Method to Update Reseller Number and Tac Exampt Category
        /// </summary>
        void UpdateCustomerTaxIDAndCategory(TaxExemptCustomerListModel model);

        /// <summary>
        /// Method to get tax exempt Customer list
        /// </summary>
        ObservableCollection<TaxExemptCustomerListModel> GetTaxExemptCustomerList();
    }
}

using System.Collections.ObjectModel;

using AxisBaseDataService.Interfaces;
using AxisBusinessService.Model.Pricing;

namespace AxisDataService.Interfaces.TaxServices
{
    /// <summary>
    /// Data service contract of TaxExemptCategoryDataService: CRUD exempt categories, exempt customers, set customer tax id.
    /// </summary>
    public interface ITaxExemptCategoryDataService : IDataService, IDataServiceInitialize
    {
        /// <summary>
        /// Deletes a tax exempt category (soft delete)
        /// </summary>
        /// <param name="taxExemptCategory">tax exempt category to delete</param>
        /// <returns>boolean value indicating success of operation</returns>
        bool DeleteTaxExemptCategory(TaxExemptCategoryModel taxExemptCategory);

        /// <summary>
        /// Gets a list of tax exempt categories
        /// </summary>
        /// <returns>list of tax exempt models</returns>
        ObservableCollection<TaxExemptCategoryModel> GetTaxExemptCategoryList();

        /// <summary>
        /// Gets the tax exempt customer list
        /// </summary>
        /// <returns>list of tax exempt customer models</returns>
        ObservableCollection<TaxExemptCustomerListModel> GetTaxExemptCustomerList();

        /// <summary>
        /// Updates a customer's tax ID and tax category ID
        /// </summary>
        /// <param name="model">customer model</param>
        void UpdateCustomerTaxIDAndCategory(TaxExemptCustomerListModel model);

        /// <summary>
        /// Updates a tax exempt category
        /// </summary>
        /// <param name="model">model to update, which has the old value of the description</param>
        /// <param name="newValue">new description value to update</param>
        void UpdateTaxExemptCategory(TaxExemptCategoryModel model, string newValue);
    }
}

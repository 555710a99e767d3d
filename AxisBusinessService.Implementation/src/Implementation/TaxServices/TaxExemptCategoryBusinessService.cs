using AxisBusinessService.Interfaces.TaxServices;
using AxisDataService.Interfaces.TaxServices;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using AxisBusinessService.Model.Pricing;
using TALLARIO.DataLayer;

namespace AxisBusinessService.Implementation.TaxServices
{
    /// <summary>
    /// NonShared gives each importer its own instance.
    /// </summary>
    [Export(typeof(ITaxExemptCategoryBusinessService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class TaxExemptCategoryBusinessService : ITaxExemptCategoryBusinessService
    {
        /// <summary>
        /// This service holds no logic of its own; every call goes straight to the data service, so
        /// validation and persistence rules live there.
        /// </summary>
        private readonly ITaxExemptCategoryDataService _taxExemptCategoryDataService;

        [ImportingConstructor]
        public TaxExemptCategoryBusinessService(ITaxExemptCategoryDataService taxExemptCategoryDataService)
        {
            _taxExemptCategoryDataService = taxExemptCategoryDataService;
        }

        /// <summary>
        /// Method to delete existing tax exempt category
        /// </summary>
        /// <param name="taxExemptCategory"></param>
        public Boolean DeleteTaxExemptCategory(TaxExemptCategoryModel taxExemptCategory)
        {
            return _taxExemptCategoryDataService.DeleteTaxExemptCategory(taxExemptCategory);
        }

        /// <summary>
        /// Method to get Tax Exempt Category List
        /// </summary>
        public ObservableCollection<TaxExemptCategoryModel> GetTaxExemptCategoryList()
        {
            return _taxExemptCategoryDataService.GetTaxExemptCategoryList();
        }

        /// <summary>
        /// Udpate tax exempt 
        /// </summary>
        public void UpdateTaxExemptCategory(TaxExemptCategoryModel model, string newValue)
        {
            _taxExemptCategoryDataService.UpdateTaxExemptCategory(model, newValue);
        }

        /// <summary>
        /// Method to Update Reseller Number and Tac Exampt Category
        /// </summary>
        public void UpdateCustomerTaxIDAndCategory(TaxExemptCustomerListModel model)
        {
            _taxExemptCategoryDataService.UpdateCustomerTaxIDAndCategory(model);
        }

        /// <summary>
        /// Method to get tax exempt Customer list
        /// </summary>
        public ObservableCollection<TaxExemptCustomerListModel> GetTaxExemptCustomerList()
        {
            return _taxExemptCategoryDataService.GetTaxExemptCustomerList();
        }
    }
}

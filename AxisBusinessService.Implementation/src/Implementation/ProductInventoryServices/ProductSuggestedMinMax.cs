/*
 * Recomputes suggested minimum and maximum stock levels for products, for one department or for
 * all, from weekly sales in a window fixed when the instance is built. Each public method loads
 * products and weekly sales into fields, then runs Initialization, Calculate and SaveChanges
 * inside one ServiceDataAccessHandle. Calculate turns the weekly sales into an estimated weekly
 * sales figure using the department's per-week weights, gives zero levels to products whose
 * inception date is after the window start or that count as out of stock, and otherwise asks
 * SalesCalculator using lead time and safety stock. Products whose suggestions did not change are
 * skipped; the rest are updated and saved together.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using TALLARIO.DataLayer;
using Axis.Shared.Common.Helpers;
using AxisBaseBusinessService.Implementation;
using AxisBaseBusinessService.Interfaces;
using AxisBusinessService.Interfaces.CaseQuantityServices;
using AxisBusinessService.Interfaces.ProductInventoryServices;
using AxisBusinessService.Model.DataModels;
using AxisBusinessService.Model.Requests;
using AxisCommonModel.Product;
using AxisDataService.Interfaces.Product;
using AxisDataService.Interfaces.ProductSalesServices;
using Axis.Enterprise.Models.Enums;


namespace AxisBusinessService.Implementation.ProductInventoryServices
{
    [Export(typeof(IProductSuggestedMinMax))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ProductSuggestedMinMax : BusinessServiceBase, IProductSuggestedMinMax
    {
        private ICollection<DepartmentWeight> _departmentWeights;
        private Dictionary<long, List<WeeklySales>> _dictionaryWeeklySales;
        private DateTime _startDate;
        private DateTime _endDate;
        /// <summary>
        /// Set per product at the start of the Calculate loop; CalculateEstimatedWeeklySales reads
        /// its per-week weights, so it must be set before that call.
        /// </summary>
        private DepartmentWeight _currentDepartmentWeight;
        private List<InventoryLevelModel> _products;
        private List<WeeklySales> _weeklySales;
        private DateTime _currentServerDateTime;
        private ICaseQuantityBusinessService _caseQuantiyBusinessService;
        private IProductDataService _productService;

        public ProductSuggestedMinMax()
        {
            // Dates are captured once, so a reused instance keeps its original window and update
            // timestamp.
            SetDates();
        }

        public void UpdateSuggestedMinMaxByDepartment(string departmentName)
        {
            using (ServiceDataAccessHandle)
            {
                // Products are queried through the end of the final week, while the weekly sales
                // query is given that week's start date itself.
                var endDate = _endDate.EndDayOfWeek();

                _productService = ResolveDataService<IProductDataService>();
                _products = _productService.GetProductsByDepartmentWithLeadTimeAndOutOfStock(departmentName, _startDate, endDate);

                var weeklySalesService = ResolveDataService<IProductWeeklySalesDataService>();
                _weeklySales = weeklySalesService.GetWeeklySalesByDepartment(_startDate, _endDate, departmentName);
                _caseQuantiyBusinessService = ResolveBusinessService<ICaseQuantityBusinessService>(true);

                // Initialization must come first because Calculate reads the weights and the
                // grouped sales; SaveChanges then commits the entities changed in Calculate.
                Initialization();
                Calculate();
                SaveChanges();
            }
        }

        public void UpdateSuggestedMinMax()
        {
            using (ServiceDataAccessHandle)
            {
                var endDate = _endDate.EndDayOfWeek();

                _productService = ResolveDataService<IProductDataService>();
                _products = _productService.GetAllProductsWithLeadTimeAndOutOfStock(_startDate, endDate);

                var weeklySalesService = ResolveDataService<IProductWeeklySalesDataService>();
                _weeklySales = weeklySalesService.GetWeeklySales(_startDate, _endDate);
                _caseQuantiyBusinessService = ResolveBusinessService<ICaseQuantityBusinessService>(true);

                Initialization();
                Calculate();
                SaveChanges();
            }
        }

        private void Initialization()
        {
            _departmentWeights = ResolveBusinessService<IDepartmentWeightBusinessService>(true).GetAllDepartmentWeights();

            // One list per product id, so later lookups are by key instead of scanning all sales.
            _dictionaryWeeklySales = _weeklySales.GroupBy(x => x.ProductID)
                                                             .ToDictionary(x => x.Key, x => x.ToList());
        }

        private void Calculate()
        {
            foreach (var product in _products)
            {
                _currentDepartmentWeight = GetDepartmentWeight(product.Department);

                int? minLevel = null;
                int? maxLevel = null;

                var estimatedWeeklySales = CalculateEstimatedWeeklySales(product);

                // A product whose inception date falls after the window start gets zero levels,
                // whatever its sales.
                if (product.InceptionToDate != null && product.InceptionToDate.Value.Date > _startDate)
                {
                    minLevel = 0;
                    maxLevel = 0;

                }
                else if (IsOutOfStock(product))
                {
                    minLevel = 0;
                    maxLevel = 0;
                }
                else
                {
                    // Without a lead time both levels stay null, which can clear stored
                    // suggestions to null.
                    if (product.LeadTime != null)
                    {
                        minLevel = SalesCalculator.SuggestedMin(estimatedWeeklySales, product.LeadTime.Value,
                                        _currentDepartmentWeight.SafetyStock);
                        maxLevel = SalesCalculator.SuggestedMax(estimatedWeeklySales, product.LeadTime.Value,
                                        _currentDepartmentWeight.SafetyStock);
                    }
                }
                // Lifted comparison, so null equals null; an unchanged product is skipped and its
                // entity is never loaded.
                if (minLevel == product.SuggestedMin && maxLevel == product.SuggestedMax)
                    continue;

                var productToUpdate = _productService.GetProductById(product.ProductId);
                // The current levels are carried over; only for SoldOutConformOnce are they
                // replaced by the new suggestions below.
                productToUpdate.MinLevel = product.CurrentMin;
                productToUpdate.MaxLevel = product.CurrentMax;
                // Negative results become 0; null stays null because null < 0 is false.
                productToUpdate.SuggestedMin = minLevel < 0 ? 0 : minLevel;
                productToUpdate.SuggestedMax = maxLevel < 0 ? 0 : maxLevel;
                productToUpdate.EstimatedWeeklySalesUnits = estimatedWeeklySales;

                productToUpdate.LastMinMaxUpdateDateTime = _currentServerDateTime;

                if (product.MinMaxAdjustedType == MinMaxAdjustedType.SoldOutConformOnce)
                {
                    // Where a suggestion is null, the product's current level is kept.
                    productToUpdate.MinLevel = minLevel.HasValue ? minLevel.Value : product.CurrentMin;
                    productToUpdate.MaxLevel = maxLevel.HasValue ? maxLevel.Value : product.CurrentMax;
                }
            }
        }

        private void SetDates()
        {
            _currentServerDateTime = DataServiceUnitOfWork.DataAccessService.GetCurrentServerDateTime();
            _startDate = _currentServerDateTime.WeekStartDatePreviousByXWeeks(8).Date;
            _endDate = _currentServerDateTime.WeekStartDatePreviousByXWeeks(1).Date;
        }

        private bool IsOutOfStock(InventoryLevelModel product)
        {
            const int onHandOutOfStockLimit = 50;
            const int estimatedDaysOutOfStockLimit = 56;
            const int estimatedWeeklySalesThreshold = 100;

            // The test is TotalDaysOutOfStock / 56 * 100 > 50, so more than 28 days out of stock
            // counts: 30 days gives 53.57 and is out of stock, while 28 days gives exactly 50 and
            // is not.
            return ((product.TotalDaysOutOfStock / (decimal)estimatedDaysOutOfStockLimit) *
                    estimatedWeeklySalesThreshold) > onHandOutOfStockLimit;
        }

        private decimal CalculateEstimatedWeeklySales(InventoryLevelModel product)
        {
            decimal estimatedWeeklySales = default(decimal);

            // Week start dates newest first, so index i pairs the week with the department weight
            // at the same index: index 0 is the most recent week.
            var repeatCount = _startDate.GenerateWeekStartDates(_endDate)
                                        .OrderByDescending(date => date).ToList();

            // For a case product, sales of its unit product are converted to cases by dividing by
            // the units per case and added to the case's own sales below.
            if (product.IsCase)
            {
                var caseQunatityModel = _caseQuantiyBusinessService.GetCaseQuantity(new CaseQuantitySearchRequest(product.UPC, CaseQuantitySearchOptions.CaseUpc));

                if (caseQunatityModel != null)
                {
                    var productDataService = ResolveDataService<IProductDataService>();
                    var productModel = productDataService.GetProductByUPC(caseQunatityModel.UnitUpc);


                    if (productModel != null && _dictionaryWeeklySales.ContainsKey(productModel.ProductID))
                    {
                        var currentWeeklySales = _dictionaryWeeklySales[productModel.ProductID];

                        for (var i = 0; i < repeatCount.Count; i++)
                        {
                            if (currentWeeklySales != null)
                            {
                                var salesUnits = CalculateSalesUnits(currentWeeklySales, repeatCount[i].Date);
                                var unitSalesUnits = salesUnits / caseQunatityModel.UnitQuantity;

                                // Weights are percentages: 10 units at weight 40 adds 4 to the
                                // estimate.
                                estimatedWeeklySales += unitSalesUnits * (_currentDepartmentWeight[i]/new decimal(100));
                            }
                        }
                    }

                }
            }

            // A product with no sales rows adds nothing here, leaving the estimate at 0 unless
            // case conversion added some.
            if (_dictionaryWeeklySales.ContainsKey(product.ProductId))
            {
                var currentWeeklySales = _dictionaryWeeklySales[product.ProductId];

                for (var i = 0; i < repeatCount.Count; i++)
                {
                    var salesUnits = CalculateSalesUnits(currentWeeklySales, repeatCount[i].Date);

                    estimatedWeeklySales += salesUnits * (_currentDepartmentWeight[i] / new decimal(100));
                }
            }

            return estimatedWeeklySales;
        }

        private int CalculateSalesUnits(IEnumerable<WeeklySales> weeklySales, DateTime beginDate)
        {
            // The week is matched by its beginning date; a week with no row counts as 0 sales.
            var dailyClosingInformation = weeklySales.FirstOrDefault(x => x.WeekBeginningDate.Date == beginDate);

            if (dailyClosingInformation == null)
                return 0;

            return dailyClosingInformation.SalesUnits;
        }

        private DepartmentWeight GetDepartmentWeight(string deptName)
        {
            var departmentWeight = _departmentWeights.FirstOrDefault(x => x.Department == deptName);

            if (departmentWeight == null)
            {
                // Falls back to the "Department Default" weights; if that is also absent, null is
                // returned.
                departmentWeight = _departmentWeights.FirstOrDefault(x => x.Department == "Department Default");
            }

            return departmentWeight;
        }
    }

}

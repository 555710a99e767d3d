/*
 * Manages a store's tax exempt categories and the category each customer holds. Every method opens
 * its own TALLARIOEntities context and disposes it before returning, so no entity stays tracked
 * between calls. Store scoping comes from the inherited StoreId. Categories are never removed:
 * deletion sets Active to false, and adding a description the store already has reuses that row.
 * Customers point to a category through TaxExemptCategoryID, and any active customer using a
 * category blocks its deletion.
 */
namespace AxisDataService.Implementation.TaxServices
{
    using System.Collections.ObjectModel;
    using VALSAVEX.Common.Infrastructure.Resources;
    using System.ComponentModel.Composition;
    using System.Linq;

    using TALLARIO.DataLayer;

    using AxisBaseDataService.Implementation;

    using AxisBusinessService.Model.Pricing;
    using AxisDataService.Interfaces.TaxServices;

    using Axis.Shared.Common.Helpers;

    /// <summary>
    /// Tax exempt service implementation
    /// </summary>
    [Export(typeof(ITaxExemptCategoryDataService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class TaxExemptCategoryDataService : DataServiceBase, ITaxExemptCategoryDataService 
    {
        /// <summary>
        /// Deletes a tax exempt category (soft delete)
        /// </summary>
        /// <param name="taxExemptCategory">tax exempt category to delete</param>
        /// <returns>boolean value indicating success of operation</returns>
        public bool DeleteTaxExemptCategory(TaxExemptCategoryModel taxExemptCategory)
        {
            // Because the context is created here, the changes below are written only by this
            // method's own SaveChanges.
            using (var context = new TALLARIOEntities())
            {
                //if any customers are using this tax category, return false
                if (context.Customers.Any(x => x.Active && x.StoreID == StoreId && x.TaxExemptCategoryID == taxExemptCategory.TaxExemptCategoryID))
                {
                    // Returning false leaves the category untouched. Only active customers of this
                    // store count, so inactive customers don't block the delete.
                    return false;
                }

                //otherwise, mark it as inactive
                var category = context.TaxExemptCategories.First(x => x.TaxExemptCategoryID == taxExemptCategory.TaxExemptCategoryID);
                // First throws InvalidOperationException when no category has this id, so a
                // missing category surfaces as an exception, not as false.
                HelperFunctions.UpdateCommonFields(category);
                category.Active = false;
                context.SaveChanges();
                return true;
            }
        }

        /// <summary>
        /// Gets a list of tax exempt categories
        /// </summary>
        /// <returns>list of tax exempt models</returns>
        public ObservableCollection<TaxExemptCategoryModel> GetTaxExemptCategoryList()
        {
            using (var context = new TALLARIOEntities())
            {
                // The filter and the projection to TaxExemptCategoryModel run in the database, and
                // the collection is built before the context is disposed.
                return context.TaxExemptCategories
                              .Where(categories => categories.Active && categories.StoreID == StoreId)
                              .Select(categories => new TaxExemptCategoryModel
                                                        {
                                                            TaxExemptCategoryID = categories.TaxExemptCategoryID,
                                                            TaxExemptCategoryDescription = categories.Description
                                                        })
                              .ToObservableCollection();
            }
        }

        /// <summary>
        /// Gets the tax exempt customer list
        /// </summary>
        /// <returns>list of tax exempt customer models</returns>
        public ObservableCollection<TaxExemptCustomerListModel> GetTaxExemptCustomerList()
        {
            using (var context = new TALLARIOEntities())
            {
                // The customer named Anonymous with an empty first name is left out. Only the
                // filter runs in SQL. After AsEnumerable the mapping runs in memory while the
                // context is still open. The null checks turn a missing preferred email, phone or
                // address into empty strings, and a missing category into a null
                // SelectedTaxCategory.
                return context.Customers.Where(cust => cust.Active && cust.StoreID == StoreId && !(cust.LastName == "Anonymous" && cust.FirstName == "")).Select(cust => new { cust })
                          .AsEnumerable().Select(x => new TaxExemptCustomerListModel
                                                          {
                                                              PreferredEmail = x.cust.PreferredEmail != null ? x.cust.PreferredEmail.EmailAddr : string.Empty,
                                                              EmailType = x.cust.PreferredEmail != null ? x.cust.PreferredEmail.EmailType : string.Empty,
                                                              Phone = x.cust.PreferredPhone != null ? x.cust.PreferredPhone.PhoneNumber : string.Empty,
                                                              Address = x.cust.PreferredAddress != null ? x.cust.PreferredAddress.Address1 : string.Empty,
                                                              AliasId = x.cust.AliasID,
                                                              DateOfBirth = x.cust.DateOfBirth,
                                                              City = x.cust.PreferredAddress != null ? x.cust.PreferredAddress.AddressCity : string.Empty,
                                                              Country = x.cust.PreferredAddress != null ? x.cust.PreferredAddress.AddressCountry : string.Empty,
                                                              County = x.cust.PreferredAddress != null ? x.cust.PreferredAddress.AddressCounty : string.Empty,
                                                              State = x.cust.PreferredAddress != null ? x.cust.PreferredAddress.AddressState : string.Empty,
                                                              CustomerId = x.cust.CustomerID,
                                                              FirstName = x.cust.FirstName,
                                                              MiddleName = x.cust.MiddleName,
                                                              LastName = x.cust.LastName,
                                                              Gender = x.cust.Gender,
                                                              PrimaryId = x.cust.PrimaryIDNumber,
                                                              PrimaryIdExpiration = x.cust.PrimaryIDExpiration,
                                                              PrimaryIdType = x.cust.PrimaryIDSource,
                                                              TaxId = x.cust.TaxID,
                                                              SelectedTaxCategory = x.cust.TaxExemptCategory == null ? null : new TaxExemptCategoryModel
                                                              {
                                                                  TaxExemptCategoryDescription = x.cust.TaxExemptCategory.Description,
                                                                  TaxExemptCategoryID = x.cust.TaxExemptCategory.TaxExemptCategoryID
                                                              }
                                                          }).ToObservableCollection();
            }

        }

        /// <summary>
        /// Updates a customer's tax ID and tax category ID
        /// </summary>
        /// <param name="model">customer model</param>
        public void UpdateCustomerTaxIDAndCategory(TaxExemptCustomerListModel model)
        {
            using (var context = new TALLARIOEntities())
            {
                var customer = context.Customers.FirstOrDefault(x => x.CustomerID == model.CustomerId);
                // An unknown CustomerId ends the call silently, and nothing is saved.
                if (customer == null) return;
                customer.TaxID = model.TaxId;
                // A null SelectedTaxCategory or one with id 0 clears the link. The false branch
                // assigns null inside the expression, the conditional yields that null, and the
                // null is assigned again. Example: a selected category with id 5 stores 5, while
                // id 0 stores null.
                customer.TaxExemptCategoryID = model.SelectedTaxCategory != null && model.SelectedTaxCategory.TaxExemptCategoryID != 0
                                                   ? model.SelectedTaxCategory.TaxExemptCategoryID
                                                   : customer.TaxExemptCategoryID = null;
                HelperFunctions.UpdateCommonFields(customer);
                context.SaveChanges();
            }
        }

        /// <summary>
        /// Updates a tax exempt category
        /// </summary>
        /// <param name="model">model to update, which has the old value of the description</param>
        /// <param name="newValue">new description value to update</param>
        public void UpdateTaxExemptCategory(TaxExemptCategoryModel model, string newValue)
        {
            // model may be null, and then the id is 0. An id of 0 takes the add path with newValue
            // as the description. An id of 7 takes the edit path for category 7.
            var taxExemptCategory = new TaxExemptCategory
                                        {
                                            Description = newValue,
                                            TaxExemptCategoryID = model?.TaxExemptCategoryID ?? 0
                                        };
            using (var context = new TALLARIOEntities())
            {
                // For an edit, the entity built above is discarded and replaced by the stored row.
                // First throws if that id doesn't belong to this store.
                if (taxExemptCategory.TaxExemptCategoryID > 0)
                {
                    //editing existing tax exempt category
                    taxExemptCategory = context.TaxExemptCategories.First(x => x.TaxExemptCategoryID == taxExemptCategory.TaxExemptCategoryID && x.StoreID == StoreId);
                    taxExemptCategory.Description = newValue;
                    HelperFunctions.UpdateCommonFields(taxExemptCategory);
                }
                else
                {
                    //adding new tax exempt category
                    var duplicate = context.TaxExemptCategories.FirstOrDefault(x => x.Description == taxExemptCategory.Description && x.StoreID == StoreId);
                    // Any row of this store with the same description is reused, whether it is
                    // active or not. It is reactivated instead of inserted again, so re-adding a
                    // deleted description brings back its old id.
                    if (duplicate != null)
                    {
                        //this one was deleted, but the new entry matches a previous one that was deleted
                        //simply reactivate the old record
                        duplicate.Active = true;
                        HelperFunctions.UpdateCommonFields(duplicate);
                    }
                    else
                    {
                        //new record, not a duplicate
                        HelperFunctions.SetCommonFields(taxExemptCategory);
                        // Only this branch inserts a row. It uses SetCommonFields rather than
                        // UpdateCommonFields.
                        context.TaxExemptCategories.Add(taxExemptCategory);
                    }
                }

                // One SaveChanges writes whichever branch ran: the edit, the reactivation or the
                // insert.
                context.SaveChanges();
            }
        }
    }
}

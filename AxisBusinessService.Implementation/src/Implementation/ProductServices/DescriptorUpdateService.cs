/*
 * Adds a new Descriptor for each distinct manufacturer name and item class in a batch of vendor
 * catalog details that has no case-insensitive match among the active descriptors. AddDescriptors
 * first stores the company, store and employee ids in fields, then loads the active descriptors
 * once and hands that list to the two Set methods. Both Set methods build rows through
 * GetNewDescriptor, which reads those fields, so they have to be set before the Set methods run.
 * The Set methods only queue adds, and one SaveChanges call at the end writes them all.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using AxisBaseBusinessService.Implementation;
using AxisBaseBusinessService.Interfaces;
using AxisBusinessService.Interfaces.ProductServices;
using TALLARIO.DataLayer;

namespace AxisBusinessService.Implementation.ProductServices
{
    [Export(typeof(IDescriptorUpdateService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class DescriptorUpdateService : BusinessServiceBase, IDescriptorUpdateService
    {
        /// <summary>
        /// These fields are filled at the start of each AddDescriptors call and are stamped onto
        /// every descriptor that GetNewDescriptor builds.
        /// </summary>
        private int _companyID;
        private int _storeID;
        private int _updateUserID;

        public void AddDescriptors(IEnumerable<VendorCatalogDetail> vendorCatalogDetails)
        {
            _companyID = ApplicationSettingsHelper.GetCompanyId();
            _storeID = ApplicationSettingsHelper.GetStoreId();
            _updateUserID = ApplicationSettingsHelper.GetEmployeeId();

            using (ServiceDataAccessHandle)
            {
                // Distinct compares case-sensitively here, so "Acme" and "ACME" stay as two
                // separate entries in this list.
                var manufacturerNames =
                    vendorCatalogDetails.Select(detail => detail.ManufacturerName).Distinct().ToList();

                var itemClasses = vendorCatalogDetails.Select(detail => detail.Class).Distinct().ToList();

                // Only active descriptors are loaded, and they are materialized once, so an
                // inactive descriptor with the same value does not stop a new one from being
                // added.
                var descriptors =
                    DataServiceUnitOfWork.DataAccessService.All<Descriptor>()
                        .Where(d => d.Active == true)
                        .Distinct()
                        .ToList();

                // Automatic change detection is off only while the new descriptors are added, and
                // it is switched back on before the single SaveChanges call.
                DataServiceUnitOfWork.Configuration.AutoDetectChangesEnabled = false;

                SetNewDescriptorsWithManufacturerNames(descriptors, manufacturerNames);
                // A value that is both a manufacturer and a class was handled with the manufacturer
                // names, because the list is not refreshed after the adds.
                SetNewDescriptorsWithItemClasses(descriptors,
                    itemClasses.Where(itemClass => !manufacturerNames.Contains(itemClass, StringComparer.OrdinalIgnoreCase)));

                DataServiceUnitOfWork.Configuration.AutoDetectChangesEnabled = true;

                DataServiceUnitOfWork.DataAccessService.SaveChanges();
            }
        }

        /// <summary>
        /// Queues one new descriptor for each manufacturer name that has no match in the preloaded
        /// list; nothing is saved here.
        /// </summary>
        private void SetNewDescriptorsWithManufacturerNames(IEnumerable<Descriptor> distinctDescriptors,
            IEnumerable<string> manufacturerNames)
        {
            foreach (var manufacturerName in manufacturerNames)
            {
                // The comparison is in memory and ignores case, since stored values are uppercase.
                var existingDescriptor = distinctDescriptors.Where(descriptor => string.Equals(descriptor.DescriptorValue, manufacturerName, StringComparison.OrdinalIgnoreCase))
                    .FirstOrDefault();

                if (existingDescriptor == null)
                {
                    var newDescriptor = GetNewDescriptor(manufacturerName);
                    DataServiceUnitOfWork.DataAccessService.Add(newDescriptor);
                }
            }
        }

        /// <summary>
        /// Gets only the classes that are not also manufacturer names, and queues a new descriptor
        /// for each one that has no match in the preloaded list.
        /// </summary>
        private void SetNewDescriptorsWithItemClasses(IEnumerable<Descriptor> distinctDescriptors,
            IEnumerable<string> itemClasses)
        {
            foreach (var itemClass in itemClasses)
            {
                var existingDescriptor =
                    distinctDescriptors.Where(descriptor => string.Equals(descriptor.DescriptorValue, itemClass, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
                if (existingDescriptor == null)
                {
                    Descriptor newDescriptor = GetNewDescriptor(itemClass);
                    DataServiceUnitOfWork.DataAccessService.Add(newDescriptor);
                }
            }
        }

        /// <summary>
        /// Keeps the first 50 characters and uppercases them; for a 60-character value, Remove(50,
        /// 10) drops the last 10 characters. The row is active and carries the stored ids, the
        /// local time and the machine name.
        /// </summary>
        private Descriptor GetNewDescriptor(string descriptorValue)
        {
            var finalValue = descriptorValue.Length > 50
                ? descriptorValue.Remove(50, descriptorValue.Length - 50)
                : descriptorValue;

            return new Descriptor
            {
                CompanyID = _companyID,
                StoreID = _storeID,
                DescriptorValue = finalValue.ToUpper(),
                UpdateUserID = _updateUserID,
                UpdateDateTime = DateTime.Now,
                UpdateMachineName = Environment.MachineName,
                Active = true
            };
        }
    }
}

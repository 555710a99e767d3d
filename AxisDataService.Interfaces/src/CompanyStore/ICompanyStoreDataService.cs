/*
 * Looks up company stores by id or store key, the ids behind a store key, and a store's preferred
 * address and phone. It also returns one install date value.
 */
using System;

using AxisBaseDataService.Interfaces;
using TALLARIO.DataLayer;

namespace AxisDataService.Interfaces.CompanyStore
{
    /// <summary>
    /// Data service contract of CompanyStoreDataService: store by key/id, preferred address/phone, 2.5 install date.
    /// </summary>
    public interface ICompanyStoreDataService : IDataService, IDataServiceInitialize
    {
        Address GetPreferredAddress(TALLARIO.DataLayer.CompanyStore companyStore);

        Phone GetPreferredPhoneNumber(TALLARIO.DataLayer.CompanyStore companyStore);

        TALLARIO.DataLayer.CompanyStore GetCompanyStoreByCompanyStoreId(int companyStoreId);

        /// <summary>
        /// Three members take the same store key: this one returns the whole store, and the other
        /// two return only its store id or its company id.
        /// </summary>
        TALLARIO.DataLayer.CompanyStore GetCompanyStoreByStoreKey(string storeKey);

        int GetCompanyStoreIDByStoreKey(string storeKey);

        int GetCompanyIDByStoreKey(string storeKey);

        DateTime GetTwoPointFiveInstallDate();
    }
}

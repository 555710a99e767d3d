/*
 * Bindable setup record, keyed by SmartwaiverSetupID, holding a company, a store and an API4Key.
 */
using Prism.Mvvm;
using System;
using System.ComponentModel.DataAnnotations;

namespace AxisBusinessService.Model.Smartwaiver
{
    public class SmartwaiverSetupModel : BindableBase
    {
        [Key]
        public int SmartwaiverSetupID { get; set; }
        private string _api4Key;
        public string API4Key
        {
            get { return _api4Key; }
            set { SetProperty(ref _api4Key, value); }
        }
        /// <summary>
        /// Derived on each read, this is true for any non-empty API4Key, and no change notification
        /// is raised for it.
        /// </summary>
        public bool IsV4Available { get { return !String.IsNullOrEmpty(API4Key); } }
        public int CompanyID { get; set; }
        public int StoreID { get; set; }
    }
}

/*
 * Holds a product's id, UPC and short description, plus an accounting category and a selection
 * flag used when mapping products to categories. Only the category id, category name and selection
 * flag raise PropertyChanged. IsMappedToAcCat and DescriptionAndUPC are derived on every read and
 * raise no event of their own.
 */
using TALLARIO.DataLayer;
using System;
using System.ComponentModel;

namespace VALSAVEX.Common.Infrastructure.Models
{
    public class AcTinyProduct : DataLayerBase, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged only when a handler is attached. The setters call it on every
        /// assignment, even when the new value equals the old one.
        /// </summary>
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }

        public long ProductID { get; set; }
        public string ProductUPC { get; set; }
        public string ShortDescription { get; set; }
        public string DescriptionAndUPC
        {
            // Trims both parts and joins them with a colon; for example, "Cola  " and " 0123" give
            // "Cola:0123". A null description or UPC throws on Trim.
            get { return String.Format("{0}:{1}", ShortDescription.Trim(), ProductUPC.Trim()); }
        }

        private int? _AccountingCategoryID;
        public int? AccountingCategoryID
        {
            get { return _AccountingCategoryID; }
            set
            {
                _AccountingCategoryID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AccountingCategoryID"));
            }
        }

        private string _AccountingCategoryName;
        public string AccountingCategoryName
        {
            get { return _AccountingCategoryName; }
            set
            {
                _AccountingCategoryName = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AccountingCategoryName"));
            }
        }

        private bool _IsSelectedForCatMapping = false;
        public bool IsSelectedForCatMapping
        {
            get { return _IsSelectedForCatMapping; }
            set
            {
                _IsSelectedForCatMapping = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsSelectedForCatMapping"));
            }
        }

        public bool IsMappedToAcCat
        {
            // A product counts as mapped only when a category id is set; a category name alone
            // does not count.
            get { return AccountingCategoryID.HasValue; }
        }
    }
}

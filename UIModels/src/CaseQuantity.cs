/*
 * Holds the case UPC, unit UPC, units-per-case count and unit product description for a case item.
 * Each setter stores its value and then raises a change notification named after the property.
 * Validation messages are served per property through the overridden string indexer.
 */
using System;

namespace UIModels {
    public class CaseQuantity : BaseUIModel<long> {
        #region Fields

        private string _caseUPC = string.Empty;
        private string _unitUPC = string.Empty;
        private int _UnitQuantity;
        private string _unitProductDescription;
        #endregion

        #region Properties

        public string CaseUPC {
            get { return _caseUPC; }
            set { _caseUPC = value; OnPropertyChanged("CaseUPC"); }
        }

        public string UnitUPC {
            get { return _unitUPC; }
            set { _unitUPC = value; OnPropertyChanged("UnitUPC"); }
        }

        public int UnitQuantity {
            get { return _UnitQuantity; }
            set { _UnitQuantity = value; OnPropertyChanged("UnitQuantity"); }
        }

        public string UnitProductDescription {
            get { return _unitProductDescription; }
            set { _unitProductDescription = value; OnPropertyChanged("UnitProductDescription"); }
        }

        /// <summary>
        /// Returns a message when a UPC is empty or whitespace, or when the quantity is below one.
        /// It returns null for a passing value or for any other property name. For example,
        /// UnitQuantity 0 gives the Units/Case message and 1 passes.
        /// </summary>
        public override string this[string propertyName] {
            get {
                if (propertyName == "CaseUPC" && String.IsNullOrWhiteSpace(CaseUPC)) {
                    return "Please specify a Case UPC";
                } else if (propertyName == "UnitUPC" && String.IsNullOrWhiteSpace(UnitUPC)) {
                    return "Please specify a Unit UPC";
                } else if (propertyName == "UnitQuantity" && UnitQuantity < 1) {
                    return "Units/Case must be greater than zero";
                }
            return null;

            }
        }

        #endregion
    }
}

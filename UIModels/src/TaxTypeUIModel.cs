/*
 * Plain tax-type settings with no change notifications; TaxingActive starts as true.
 */
using System;

namespace UIModels
{
    public class TaxTypeUIModel
    {
        public TaxTypeUIModel()
        {
            TaxingActive = true;
        }

        public String TaxingAuthorityName { get; set; }
        public int TaxingTypeID { get; set; }
        public bool TaxingActive { get; set; }
    }
}

/*
 * A range overage rule with IDataErrorInfo validation built on BaseModel. The indexer checks
 * single properties by name, and Error runs that indexer over every property TypeDescriptor finds,
 * joining the non-empty messages. ExistingDescriptions is supplied from outside so that a
 * description can be compared with those of other overages.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text;

namespace AxisCommonModel.Range
{
    public class RangeOveragesModel : BaseModel, IDataErrorInfo
    {
        [Display(Name = "Description", Description = "Description")]
        public string RangeOverageDescription { get; set; }
        [Display(Name = "Duration", Description = "Duration")]
        public int RangeOverageDuration { get; set; }
        [Display(Name = "Grace Period", Description = "Grace Period")]
        public int RangeOverageGracePeriod { get; set; }
        [DisplayFormat(DataFormatString = "{0:C}")]
        [Display(Name = "Price", Description = "Price")]
        public decimal RangeOveragePrice { get; set; }
        [Display(Name = "Is Continual", Description = "Is Continual")]
        public bool IsContinual { get; set; }

        [Display(AutoGenerateField = false)]
        public int RangeOverageID { get; set; }

        /// <summary>
        /// Compared against the upper-cased description with List.Contains, which matches exactly.
        /// Entries must therefore already be upper case for the duplicate check to find them.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public List<string> ExistingDescriptions { get; set; }

        public override string this[string propertyName]
        {
            get
            {
                // Property names are compared as literal strings, so renaming a property drops its
                // check here without any error.
                if(propertyName == "RangeOverageDescription")
                {
                    // The empty check runs before the duplicate lookup, which also keeps ToUpper
                    // from being called on null.
                    if(string.IsNullOrWhiteSpace(RangeOverageDescription))
                    {
                        return "The overage description must be specified";
                    }
                    if (ExistingDescriptions != null && ExistingDescriptions.Contains(RangeOverageDescription.ToUpper()))
                    {
                        return "The overage description already exists in another overage";
                    }
                }
                if(propertyName == "RangeOverageGracePeriod")
                {
                    if (string.IsNullOrWhiteSpace(RangeOverageGracePeriod.ToString()))
                    {
                        return "The overage grace period must be specified";
                    }
                }
                if(propertyName == "RangeOveragePrice")
                {
                    if (string.IsNullOrWhiteSpace(RangeOveragePrice.ToString()))
                    {
                        return "The overage price must be specified";
                    }
                }
                if(propertyName == "RangeOverageDuration")
                {
                    if (string.IsNullOrWhiteSpace(RangeOverageDuration.ToString()))
                    {
                        return "The overage description must be specified";
                    }
                }
                return null;
            }
        }

        public override string Error
        {
            get
            {
                StringBuilder errors = new StringBuilder();

                PropertyDescriptorCollection propertyDescriptors = TypeDescriptor.GetProperties(this);
                // Every property name goes through the indexer. Names with no matching branch,
                // including Error itself, return null and are skipped, so this getter does not
                // call itself. E.g. a blank description with no other failures gives "The overage
                // description must be specified".
                foreach (PropertyDescriptor propertyDescriptor in propertyDescriptors)
                {
                    string propertyError = this[propertyDescriptor.Name];
                    if (string.IsNullOrEmpty(propertyError))
                        continue;
                    // The ", " separator is added only before the second and later messages, so
                    // the text never starts with a comma.
                    errors.Append((errors.Length == 0 ? "" : ", ") + propertyError);
                }

                return errors.ToString();
            }
        }
    }
}

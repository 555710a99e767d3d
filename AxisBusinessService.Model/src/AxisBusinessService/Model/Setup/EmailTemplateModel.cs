/*
 * Holds an email template for editing, with validation through IDataErrorInfo. The indexer checks
 * four required text fields by property name. Error joins every non-blank message with commas, and
 * IsValid is true only when no property reports one. Schedules arrive in EmailSchedules and are
 * exposed once through AllEmailSchedules, sorted by their Ticks value.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Axis.Shared.Common.Helpers;
using Prism.Mvvm;

namespace AxisBusinessService.Model.Setup
{
    public class EmailTemplateModel : BindableBase, IDataErrorInfo
    {
        public int ReservedEmailTemplateID { get; set; }
        public int EmailTemplateID { get; set; }
        public string EmailName { get; set; }
        public string Subject { get; set; }
        public string FromAddress { get; set; }
        public string ReplyToAddress { get; set; }
        public string Body { get; set; }
        public bool Active { get; set; }

        public IEnumerable<EmailScheduleModel> EmailSchedules { get; set; }

        private ObservableCollection<EmailScheduleModel> _allEmailSchedules;
        public ObservableCollection<EmailScheduleModel> AllEmailSchedules
        {
            // Built on first read and then cached, so later changes to EmailSchedules do not show
            // here; EmailSchedules must be set before the first read.
            get { return _allEmailSchedules ?? (_allEmailSchedules = EmailSchedules.OrderBy(x => x.Ticks).ToObservableCollection()); }
        }

        public string this[string columnName]
        {
            get
            {
                // Names come from PropertyHelper expressions, so renaming a property keeps its
                // check matched; any other name yields null, meaning no error.
                if (columnName == PropertyHelper<EmailTemplateModel>.GetPropertyName(x => x.EmailName))
                {
                    if (string.IsNullOrWhiteSpace(EmailName))
                        return "Email Name cannot be empty";
                }

                if (columnName == PropertyHelper<EmailTemplateModel>.GetPropertyName(x => x.Subject))
                {
                    if (string.IsNullOrWhiteSpace(Subject))
                        return "Email Subject cannot be empty";
                }

                if (columnName == PropertyHelper<EmailTemplateModel>.GetPropertyName(x => x.FromAddress))
                {
                    if (string.IsNullOrWhiteSpace(FromAddress))
                        return "From Address cannot be empty";
                }

                if (columnName == PropertyHelper<EmailTemplateModel>.GetPropertyName(x => x.ReplyToAddress))
                {
                    if (string.IsNullOrWhiteSpace(ReplyToAddress))
                        return "Reply to Address cannot be empty";
                }

                return null;
            }
        }

        [Display(AutoGenerateField = false)]
        public virtual string Error
        {
            get
            {
                // Runs the indexer for every property TypeDescriptor finds, including Error and
                // IsValid themselves, which fall through to null.
                IEnumerable<string> allErrors =
                    TypeDescriptor.GetProperties(this)
                        .Cast<PropertyDescriptor>()
                        .Select(prop => this[prop.Name])
                        .Where(err => !string.IsNullOrWhiteSpace(err));

                // For example, a blank subject and reply-to address give "Email Subject cannot be
                // empty,Reply to Address cannot be empty", joined with a comma and no space.
                return string.Join(",", allErrors);
            }
        }

        public bool IsValid
        {
            get
            {
                return
                    !TypeDescriptor.GetProperties(this)
                        .Cast<PropertyDescriptor>()
                        .Any(prop => !string.IsNullOrWhiteSpace(this[prop.Name]));
            }
        }
    }
}

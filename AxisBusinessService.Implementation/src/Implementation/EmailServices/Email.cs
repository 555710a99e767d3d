/*
 * Builds and sends a templated email for one model instance. At construction it reflects over
 * TModel and records each auto-generate property as a display label paired with a "{Name}" or
 * "{Outer.Name}" placeholder, descending into IEnumerable<T> properties, and AvailableColumns
 * exposes these pairs. SendEmail resolves a recipient, gets a request for the subclass's reserved
 * template, and rewrites its body from GetData's model before passing it to the located ISendMail.
 * Each collection property fills a table row: the template row is cut out and re-inserted once per
 * item.
 */
using VALSAVEX.Common.Infrastructure.Extensions;
using Microsoft.Practices.ServiceLocation;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using AxisBusinessService.Model.Common;
using AxisBusinessService.Model.CustomerAdminModels;
using AxisBusinessService.Interfaces.EmailServices;
using Axis.Shared.Common.Logging;

namespace AxisBusinessService.Implementation.EmailServices
{
    using System.Reflection;
    using Axis.Shared.Common.Enums;
    using AxisBusinessService.Interfaces.Common;

    public abstract class Email<TModel, TKey> : IEmail<TKey> where TModel : class
    {

        /// <summary>
        /// Keyed by PropertyInfo; the value pairs the display label with its placeholder text.
        /// </summary>
        private readonly IDictionary<PropertyInfo, KeyValuePair<string,string>> _fillableProperties = new Dictionary<PropertyInfo, KeyValuePair<string, string>>();
        private IDictionary<string, string> _availableColumns;
        protected abstract ReservedEmailTemplateID ReservedTemplateID { get; }
        public abstract bool AllowSchedules { get; }
        protected abstract TModel GetData(TKey key);
        protected abstract Tuple<string, int> GetEmailAddress(TKey key);

        protected IEmailTemplateBusinessService EmailTemplateBusinessService { get; }

        public IDictionary<string, string> AvailableColumns
        {
            // Built on first access and cached; ToDictionary throws if two properties share the
            // same display label.
            get { return _availableColumns ?? (_availableColumns = FillableProperties.ToDictionary(prop => prop.Value.Key, prop => prop.Value.Value)); }
        }

        private IEnumerable<KeyValuePair<PropertyInfo, KeyValuePair<string,string>>> FillableProperties
        {
            get { return _fillableProperties; }
        }

        protected Email(IEmailTemplateBusinessService emailTemplateBusinessService)
        {
            EmailTemplateBusinessService = emailTemplateBusinessService;
            // Runs inside the base constructor, so the placeholder map depends only on TModel's
            // type, not on subclass state.
            GetFillableProperties(typeof(TModel));
        }

        private void GetFillableProperties(Type modelType, PropertyInfo outterProperty = null)
        {
            List<KeyValuePair<PropertyInfo, Type>> nestedModels = new List<KeyValuePair<PropertyInfo, Type>>();
            foreach (var property in modelType.GetProperties())
            {
                // Only a property declared exactly as IEnumerable<T> matches; a List<T> property
                // has the generic definition List<>, so it is treated as a single value.
                if (property.PropertyType.IsGenericType && property.PropertyType.GetGenericTypeDefinition() == typeof(IEnumerable<>))
                {
                    var nestedType = property.PropertyType.GetGenericArguments()[0];
                    nestedModels.Add(new KeyValuePair<PropertyInfo, Type>(property, nestedType));
                    continue;
                }
                // For an outer property named Lines with display name "Order Lines" and an inner
                // Amount, the label is "Order Lines - Amount" and the placeholder is
                // "{Lines.Amount}".
                string propName = (outterProperty == null ? string.Empty : (outterProperty.GetDisplayName().Trim() + " - ")) + property.GetDisplayName() ;
                if (property.IsAutoGenerate())
                {
                    string outterPropertyName = outterProperty == null ? string.Empty : (outterProperty.Name + ".");
                    string propValue = "{" + outterPropertyName + property.Name + "}";
                    _fillableProperties.Add(property, new KeyValuePair<string, string>(propName, propValue));
                }
            }
            // Nested types are walked after the loop, so top-level entries are added first.
            foreach (var nestedModel in nestedModels)
            {
                GetFillableProperties(nestedModel.Value, nestedModel.Key);
            }
        }

        public EmailSentModel SendEmail(TKey key)
        {
            // Item1 is the address and Item2 the customer ID; a null tuple returns null without
            // logging.
            var emailAddress = GetEmailAddress(key);
            if (emailAddress == null)
                return null;
            return SendEmail(key, emailAddress.Item1, emailAddress.Item2);
        }

        public EmailSentModel SendEmail(TKey key, string toAddress, int? customerID = null)
        {
            if (string.IsNullOrWhiteSpace(toAddress))
            {
                LogManager.WriteLog(LogSeverityEnum.Error, "Cannot send an email without an email address.");
                return null;
            }
            var emailRequest = GetEmailRequest(key, toAddress, customerID);
            if (emailRequest == null)
                return null;
            // Resolved from the service locator on every send, so it must be registered before any
            // email goes out.
            var mailSender = ServiceLocator.Current.GetInstance<ISendMail>();
            return mailSender.SendEmail(emailRequest);
        }

        private EmailRequest GetEmailRequest(TKey key, string toAddress, int? customerID = null)
        {
            var modelData = GetData(key);
            // Sending still continues; a null model leaves the body unchanged, so placeholders
            // remain in the text.
            if (modelData == null)
            {
                LogManager.WriteLog(LogSeverityEnum.Error, "Attempting to send email for without data.");
            }
            // A null request from the template service makes SendEmail return null.
            var emailRequest = EmailTemplateBusinessService.GetEmailRequest(ReservedTemplateID, toAddress, customerID);
            if (emailRequest != null)
            {
                emailRequest.Body = ReplaceBodyText(emailRequest.Body, modelData);
            }
            return emailRequest;
        }

        protected string ReplaceBodyText<TModelType>(string bodyText, TModelType model ) where TModelType : class
        {
            if (model == null)
            {
                return bodyText;
            }

            // Uses the runtime type, so properties of a derived model are also replaced.
            foreach (var property in model.GetType().GetProperties())
            {
                if (property.PropertyType.IsGenericType && property.PropertyType.GetGenericTypeDefinition() == typeof(IEnumerable<>))
                {
                    IEnumerable nestedModels = property.GetValue(model) as IEnumerable;
                    if (nestedModels != null)
                        bodyText = ReplaceTabularData(bodyText, property, nestedModels);
                    continue;
                }
                // Properties not marked auto-generate are skipped even when their placeholder
                // appears in the body.
                if (!property.IsAutoGenerate()) continue;
                string value = GetFormattedString(property, model);
                bodyText = bodyText.Replace("{" + property.Name + "}", value);
            }
            return bodyText;
        }

        protected string ReplaceTabularData(string bodyText, PropertyInfo outterProperty, IEnumerable nestedModels)
        {
            bool firstRow = true;
            string rowHtml = null;
            int rowIndex = 0;
            IEnumerable<PropertyInfo> propertyInfos = null;
            foreach (var nestedModel in nestedModels)
            {
                propertyInfos = propertyInfos ?? nestedModel.GetType().GetProperties();
                if (firstRow)
                {
                    // Splitting on "<tr" and skipping the first piece gives one segment per row;
                    // the first segment that contains "{Outer." becomes the template row, ending
                    // at its first "</tr>".
                    var rows = bodyText.Split(new[] { "<tr" }, StringSplitOptions.None);
                    foreach (var row in rows.Skip(1).Where(r => r.Contains("{" + outterProperty.Name + ".")))
                    {
                        var index = row.IndexOf("</tr>", StringComparison.Ordinal) + "</tr>".Length;
                        rowHtml = "<tr" + row.Substring(0, index);
                        rowIndex = bodyText.IndexOf(rowHtml, StringComparison.Ordinal);
                        // The template row is removed, and each item's copy is inserted at the
                        // same position.
                        bodyText = bodyText.Remove(rowIndex, rowHtml.Length);
                        break;
                    }
                    firstRow = false;
                }
                // If no template row was found, the body is returned as is. An empty collection
                // never enters the loop, so its template row stays in the body.
                if (string.IsNullOrWhiteSpace(rowHtml)) return bodyText;
                // Removing the "Lines." prefix turns "{Lines.Amount}" into "{Amount}", so the
                // recursive call can fill the row from the item, including any collections the
                // item holds.
                var replaced = ReplaceBodyText(rowHtml.Replace("{" + outterProperty.Name + ".", "{"), nestedModel);
                bodyText = bodyText.Insert(rowIndex, replaced);
                // Moving the insert point past each filled row keeps the rows in enumeration
                // order.
                rowIndex += replaced.Length;
            }
            return bodyText;
        }

        protected virtual string GetFormattedString<TModelType>(PropertyInfo property, TModelType model) where TModelType : class
        {
            // Only non-nullable DateTime gets this format, for example "03/07/2024". A DateTime?
            // value falls through to ToString, and a null value becomes an empty string.
            if (property.PropertyType == typeof(DateTime))
            {
                DateTime value = (DateTime) property.GetValue(model);
                return string.Format("{0:MM/dd/yyyy}", value);
            }
            return property.GetValue(model)?.ToString() ?? string.Empty;
        }
    }
}

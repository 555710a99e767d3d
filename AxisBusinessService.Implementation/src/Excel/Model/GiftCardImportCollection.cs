/*
 * Validates gift card rows read from an Excel import, one row per IsValid call. Each call runs
 * three checks against the same per-row message dictionary: required fields first, then a
 * duplicate check of card number and balance against earlier rows, then length and balance format.
 * Each message maps to a display order from GetPropertyDisplayOrder, or to -1 for duplicates. The
 * duplicate check keeps its key set on the instance, so rows must pass through the same instance
 * in sheet order; the first occurrence then passes and later identical rows fail.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using AxisBusinessService.Excel.Interface;
using AxisBusinessService.Model;
using Microsoft.Practices.ServiceLocation;

namespace AxisBusinessService.Excel.Model
{
    /// <summary>
    /// Exported to MEF under contract name "4". NonShared gives every request a new instance, so
    /// the duplicate key set starts empty for each one.
    /// </summary>
    [Export("4", typeof(IImportModelCollection))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class GiftCardImportCollection : BaseModelCollection<GiftCardImport>
    {
        /// <summary>
        /// Filled with the friendly column name and the limit; e.g. ("GiftCard Number", 50) gives
        /// "GiftCard Number is greater than 50 characters in length".
        /// </summary>
        private const string MaxLengthForColumn = "{0} is greater than {1} characters in length";
        private const string InvalidBalanceFormat = "{0} is not a valid balance value";
        /// <summary>
        /// Backing field for GiftCardList, created on first read.
        /// </summary>
        private HashSet<string> _giftCardList;

        public override int StartAtRow => 3;

        /// <summary>
        /// Holds the key of each row already checked, so only a later row with the same key is a
        /// duplicate.
        /// </summary>
        private HashSet<string> GiftCardList
        {
            get { return _giftCardList ?? (_giftCardList = new HashSet<string>()); }
        }

        /// <summary>
        /// Returns true only when all three checks pass. Every check runs even after one fails, so
        /// a single row can collect several messages.
        /// </summary>
        public override bool IsValid(object model, out KeyValuePair<object, Dictionary<string, int>> exceptions)
        {
            var giftCardImport = model as GiftCardImport;
            if (giftCardImport == null)
                throw new InvalidCastException(string.Format(InvalidCastExceptionMessage, "GiftCardImport"));

            // Keyed by the row itself so that First() below yields the row paired with its
            // messages.
            var exceptionMessagesDict = new Dictionary<object, Dictionary<string, int>>()
                                          {
                                              { giftCardImport, new Dictionary<string, int>() }
                                          };

            bool result = true;

            // Each flag starts true and is set false when its check fails. MissingRequiredFields
            // and IsDuplicate return true on failure, while ValuesFitIntendedType returns true on
            // success.
            bool missingRequiredFields = true;
            bool duplicateRecord = true;
            bool valuesFitTypes = true;

            if (MissingRequiredFields(giftCardImport, exceptionMessagesDict[giftCardImport]))
                missingRequiredFields = false;

            // Runs even when required fields are missing, so a row with an empty card number still
            // adds its key and can make a later identical row a duplicate.
            if (IsDuplicate(giftCardImport, exceptionMessagesDict[giftCardImport]))
                duplicateRecord = false;

            // An empty balance fails here as well, so that row gets both the required message and
            // the invalid balance message.
            if (!ValuesFitIntendedType(giftCardImport, exceptionMessagesDict[giftCardImport]))
                valuesFitTypes = false;

            result = missingRequiredFields && duplicateRecord && valuesFitTypes;

            // On failure the only entry of the dictionary is returned; on success a default pair
            // with a null key and a null value.
            exceptions = result ? new KeyValuePair<object, Dictionary<string, int>>() : exceptionMessagesDict.First();

            return result;
        }

        private bool IsDuplicate(GiftCardImport giftCardImport, IDictionary<string, int> exceptionMessage)
        {
            // HashSet.Add returns false when the key is already present, so the later row is
            // marked as the duplicate and the first one is not.
            if (!GiftCardList.Add(GiftCardKey(giftCardImport.GiftCardNumber, giftCardImport.CurrentBalance)))
            {
                // -1 is used as the display order because this message belongs to no single
                // column.
                exceptionMessage.Add("Duplicate records", -1);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Key is card number length, card number and balance, so a different split of the same
        /// characters gives a different key.
        /// </summary>
        private static string GiftCardKey(string giftCardNumber, string currentBalance)
        {
            // Example: number "12" with balance "34.00" gives "2:1234.00", while "123" with "4.00"
            // gives "3:1234.00", so the two rows do not collide. A null number counts as length 0.
            // The balance is compared as text, so "10" and "10.00" give different keys.
            return (giftCardNumber ?? string.Empty).Length + ":" + giftCardNumber + currentBalance;
        }


        /// <summary>
        /// Helper method that returns wether the property is less than the length needed
        /// else places in a dictionary of errors
        /// </summary>
        /// <param name="checkThisString">property of string to check</param>
        /// <param name="lenghtRequirement">max length the property needs to be</param>
        /// <param name="propertyName">Friendly name of the property being processed</param>
        /// <param name="exceptionMessage">Dictionary to hold errors</param>
        /// <param name="actualPropertyName">The actual property name that is being worked on, if different than the friendly property name</param>
        /// <returns></returns>
        private bool PropertyIsAValidString(
                                            string checkThisString,
                                            int lenghtRequirement,
                                            string propertyName,
                                            IDictionary<string, int> exceptionMessage,
                                            string actualPropertyName = null)
        {
            // Null and empty strings pass here; a missing value is reported by
            // MissingRequiredFields instead.
            if (checkThisString == null)
                return true;

            if (checkThisString.Length <= lenghtRequirement)
                return true;

            if (actualPropertyName == null)
                actualPropertyName = propertyName;

            // The message is placed at the column named by actualPropertyName, which falls back to
            // the friendly name when none is given.
            exceptionMessage.Add(string.Format(MaxLengthForColumn, propertyName, lenghtRequirement),
                                 GetPropertyDisplayOrder(actualPropertyName));
            return false;
        }



        /// <summary>
        /// Accepts a non-negative decimal after every "$" and "," is removed; e.g. "$1,250.00"
        /// parses to 1250.00 and passes, while "-5" and "abc" fail. On failure it adds one message
        /// and returns false.
        /// </summary>
        private bool PropertyIsAValidDecimal(
                                            string propertyValue,
                                            string propertyName,
                                            IDictionary<string, int> exceptionMessage,
                                            string actualPropertyName = null)
        {
            bool result = true;
            // Null or empty fails here, and the TryParse below then fails too; both checks only
            // set result, so only one message is added.
            if (string.IsNullOrEmpty(propertyValue))
                result = false;

            decimal convertedValue;
            if (!decimal.TryParse((propertyValue ?? string.Empty).Replace("$", "").Replace(",", ""), out convertedValue))
                result = false;

            // After a failed TryParse convertedValue is 0, so this check fails only for a value
            // that parsed as negative.
            if (convertedValue < 0)
                result = false;

            // Check to see if there is an actual property we are checking
            if (actualPropertyName == null)
                actualPropertyName = propertyName;

            if (!result)
                exceptionMessage.Add(string.Format(InvalidBalanceFormat, propertyName), GetPropertyDisplayOrder(actualPropertyName));

            return result;
        }

        /// <summary>
        /// Checks that the card number is at most 50 characters and that the balance is valid. Both
        /// checks run, so each failing column gets its own message, and it returns true only when
        /// both pass.
        /// </summary>
        private bool ValuesFitIntendedType(GiftCardImport record, IDictionary<string, int> exceptionMessages)
        {
            bool returnResult = true;
            if (!PropertyIsAValidString(record.GiftCardNumber, 50, "GiftCard Number", exceptionMessages, "GiftCardNumber"))
                returnResult = false;

            if (!PropertyIsAValidDecimal(record.CurrentBalance, "GiftCard Balance", exceptionMessages, "CurrentBalance"))
                returnResult = false;

            return returnResult;
        }


        /// <summary>
        /// Returns true when either field is null or empty. It adds one message per missing field,
        /// at that field's display order.
        /// </summary>
        private bool MissingRequiredFields(GiftCardImport giftCardImport, Dictionary<string, int> exceptionMessages)
           {
               bool fieldMissing = false;
               if (string.IsNullOrEmpty(giftCardImport.GiftCardNumber))
               {
                   fieldMissing = true;
                   exceptionMessages.Add("Card number is required, and was not supplied", GetPropertyDisplayOrder("GiftCardNumber"));
               }
               if (string.IsNullOrEmpty(giftCardImport.CurrentBalance))
               {
                   fieldMissing = true;
                   exceptionMessages.Add("Card balance is required, and was not supplied", GetPropertyDisplayOrder("CurrentBalance"));
               }

               return fieldMissing;
           }
    }
}

/*
 * Groups the plain data shapes exchanged with the accounting integration: vendor, customer,
 * account and term records with string identifiers and nullable flags, plus a company record, an
 * account-mapping item and a date range. The two classes implement INotifyPropertyChanged but
 * raise the event from one setter each, so bindings see changes only to IsSelectionAllowed and
 * QbPtAccountID. QbPtCompany also defines value equality on its file name and company name, so
 * matching entries compare equal in collections.
 */
using TALLARIO.DataLayer;
using System;
using System.ComponentModel;
using System.Linq;

namespace VALSAVEX.Common.Infrastructure.Interfaces.Accounting
{
    public static class ACDataStructures
    {
        /// <summary>
        /// As a struct, each copy is independent, so changing a value read out of a list does not
        /// alter the stored element.
        /// </summary>
        public struct QbPtVendor
        {
            public string ID { get; set; }
            public string Name { get; set; }
            /// <summary>
            /// A nullable int, so an unset active state stays distinct from any number.
            /// </summary>
            public int? Active { get; set; }
        };

        public struct QbPtCustomer
        {
            public string ID { get; set; }
            public string Name { get; set; }
            public int? Active { get; set; }
        };

        public struct QbPtAccount
        {
            public string ID { get; set; }
            public string Name { get; set; }
            public string Number { get; set; }
            public string ParentID { get; set; }
            public string Type { get; set; }
            public int? Active { get; set; }
        };

        /// <summary>
        /// One shape serves both standard and date-driven terms, since GetStandardTerms and
        /// GetDateDrivenTerms both return it.
        /// </summary>
        public struct QbPtStandardOrDateDrivenTerm
        {
            public string ID { get; set; }
            public string Name { get; set; }
            public int? Active { get; set; }
            public int? StdDueDays { get; set; }
            public int? StdDiscountDays { get; set; }
            public int? DayOfMonthDue { get; set; }
            public int? DueNextMonthDays { get; set; }
            public int? DiscountDayOfMonth { get; set; }
            public decimal? DiscountPct { get; set; }
        }

        public class QbPtCompany : INotifyPropertyChanged
        {
            #region Event Declaration

            public event PropertyChangedEventHandler PropertyChanged;

            #endregion

            #region Properties

            private bool _IsSelectionAllowed;

            public string QbPtCompanyFileName { get; set; }

            public string QbPtCompanyName { get; set; }

            /// <summary>
            /// Prefixes the path with a label. A null file name yields just the label, because
            /// string concatenation treats null as empty.
            /// </summary>
            public string DisplayCompanyFileName
            {
                get
                {
                    return "File Location: " + QbPtCompanyFileName;
                }
            }

            /// <summary>
            /// A null or empty name shows a placeholder instead of an empty label.
            /// </summary>
            public string DisplayCompanyName
            {
                get
                {
                    if (String.IsNullOrEmpty(QbPtCompanyName))
                    {
                        return "Company Name: Not set yet";
                    }

                    return "Company Name: " + QbPtCompanyName;
                }
            }

            public bool IsSelectionAllowed
            {
                get
                {
                    return _IsSelectionAllowed;
                }
                set
                {
                    _IsSelectionAllowed = value;
                    // Raises the notification on every assignment, even when the value is
                    // unchanged.
                    OnPropertyChanged(new PropertyChangedEventArgs("IsSelectionAllowed"));
                }
            }

            #endregion

            #region PropertyChanged

            /// <summary>
            /// Invokes handlers only when at least one is subscribed.
            /// </summary>
            private void OnPropertyChanged(PropertyChangedEventArgs e)
            {
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, e);
                }
            }
            #endregion

            #region Equals, GetHashCode

            /// <summary>
            /// Companies are equal when both file name and company name match under ordinal,
            /// case-sensitive string comparison. Null or any other type is unequal.
            /// </summary>
            public override bool Equals(object obj)
            {
                QbPtCompany item = obj as QbPtCompany;
                if (item == null)
                {
                    //Type cast failed.
                    return false;
                }

                //Company File Name and Company Name are primary keys.
                return (this.QbPtCompanyFileName == item.QbPtCompanyFileName && this.QbPtCompanyName == item.QbPtCompanyName);
            }

            public override int GetHashCode()
            {
                // Mixes both key strings as (13*7 + h1)*7 + h2, which is (91 + h1)*7 + h2. Null is
                // treated as empty so the method never throws, and two nulls hash alike, matching
                // Equals. The arithmetic wraps on overflow in the default unchecked context.
                return ((((13 * 7) + (this.QbPtCompanyFileName ?? string.Empty).GetHashCode()) * 7) + (this.QbPtCompanyName ?? string.Empty).GetHashCode());
            }

            #endregion
        }

        /// <summary>
        /// Maps a local account entry (ID, Name, Type) to an external account through QbPtAccountID
        /// and the QbPtAccount object; only a change of the ID is announced.
        /// </summary>
        public class CAAndCLItem : INotifyPropertyChanged
        {
            #region Event Declaration

            //For INotifyProperty changed
            public event PropertyChangedEventHandler PropertyChanged;

            #endregion

            #region Properties

            private int? _QbPtAccountID;

            public int ID { get; set; }

            public string Name { get; set; }

            public string Type { get; set; }

            public int? QbPtAccountID
            {
                get
                {
                    return _QbPtAccountID;
                }
                set
                {
                    _QbPtAccountID = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("QbPtAccountID"));
                }
            }

            /// <summary>
            /// Not linked to QbPtAccountID: setting one leaves the other as it was and raises no
            /// notification.
            /// </summary>
            public AcQbPtAccount QbPtAccount { get; set; }

            /// <summary>
            /// Always true, so the account choice is editable for every item.
            /// </summary>
            public bool CanUserChangeAccount
            {
                get
                {
                    return true;
                }
            }

            #endregion

            #region PropertyChanged

            private void OnPropertyChanged(PropertyChangedEventArgs e)
            {
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, e);
                }
            }
            #endregion
        }

        /// <summary>
        /// A mutable pair of date fields. The constructor sets both without checking that From
        /// comes before To.
        /// </summary>
        public struct TimePeriod
        {
            public DateTime From;
            public DateTime To;

            public TimePeriod(DateTime from, DateTime to)
            {
                this.From = from;
                this.To = to;
            }
        }
    }
}

/*
 * Validates a sale event for data binding through IDataErrorInfo. The indexer checks one property
 * by name and returns a message or null. Error runs every property descriptor through that indexer
 * and joins the messages, and IsValid is true only when that join is empty. StartTime and EndTime
 * are kept as HH:MM text and raise PropertyChanged through the same helper as the other
 * properties. Nothing is cached, so each read recomputes everything.
 */
using System;
using System.ComponentModel;
using System.Text;

namespace TALLARIO.DataLayer
{
    public partial class SaleEvent : DataLayerBase, IDataErrorInfo
    {
        /// <summary>
        /// Only SaleName, StartTime and EndTime have rules; any other name returns null.
        /// </summary>
        public string this[string propertyName]
        {
            get
            {
                if (propertyName == "SaleName")
                {
                    if (string.IsNullOrWhiteSpace(SaleName))
                    {
                        return "The sale name must be specified";
                    }
                }

                if (propertyName == "StartTime")
                {
                    if (string.IsNullOrWhiteSpace(StartTime))
                    {
                        return "The start time must be specified";
                    }

                    // The length test comes before parsing, so Substring(3, 2) below always has
                    // enough characters; "9:30" has length 4 and stops here.
                    if (StartTime.Length != 5)
                    {
                        return "The start time must be in the format HH:MM where the hours are from the 24 hour clock (i.e.," +
                            " 4:24 PM = 16:24)";
                    }

                    try
                    {
                        // Non-numeric text such as "ab:30" makes int.Parse throw, and the catch
                        // below answers with the generic format message. Hours from 0 through 23
                        // inclusive pass.
                        var hours = int.Parse(StartTime.Substring(0, 2));
                        // A leading sign is parsed: "-1:30" gives hours -1 and is rejected here.
                        if (hours < 0 || hours > 23)
                        {
                            return "The specified hour is invalid";
                        }

                        var minutes = int.Parse(StartTime.Substring(3, 2));
                        if (minutes < 0 || minutes > 59)
                        {
                            return "The specified minutes is invalid";
                        }

                        // The separator is checked only after both numbers parse, so "16.24"
                        // passes the hour and minute tests (16 and 24) and fails only here.
                        if (!StartTime.Substring(2, 1).Equals(":"))
                        {
                            return "The start time must be in the format HH:MM where the hours are from the 24 hour clock (i.e.," +
                            " 4:24 PM = 16:24) (put a colon between the 2 digit hour and 2 digit minute";
                        }
                    }
                    catch (Exception)
                    {
                        return "The start time must be in the format HH:MM where the hours are from the 24 hour clock (i.e.," +
                            " 4:24 PM = 16:24)";
                    }
                }

                // EndTime goes through the same steps as StartTime in the same order, except that
                // 24:00 is accepted as an end time, so changing a rule in one block needs the same
                // change in the other.
                if (propertyName == "EndTime")
                {
                    if (string.IsNullOrWhiteSpace(EndTime))
                    {
                        return "The end time must be specified";
                    }

                    if (EndTime.Length != 5)
                    {
                        return "The end time must be in the format HH:MM where the hours are from the 24 hour clock (i.e.," +
                            " 4:24 PM = 16:24)";
                    }

                    try
                    {
                        var hours = int.Parse(EndTime.Substring(0, 2));
                        if (hours < 0 || hours > 24)
                        {
                            return "The specified hour is invalid";
                        }

                        var minutes = int.Parse(EndTime.Substring(3, 2));
                        if (minutes < 0 || minutes > 59 || (hours == 24 && minutes != 0))
                        {
                            return "The specified minutes is invalid";
                        }

                        if (!EndTime.Substring(2, 1).Equals(":"))
                        {
                            return "The end time must be in the format HH:MM where the hours are from the 24 hour clock (i.e.," +
                            " 4:24 PM = 16:24) (put a colon between the 2 digit hour and 2 digit minute";
                        }
                    }
                    catch (Exception)
                    {
                        return "The end time must be in the format HH:MM where the hours are from the 24 hour clock (i.e.," +
                            " 4:24 PM = 16:24)";
                    }
                }

                return null;
            }
        }

        public string Error
        {
            get
            {
                var result = new StringBuilder();
                // TypeDescriptor lists every public property, including audit and navigation ones;
                // those without a rule return null and are skipped.
                foreach (PropertyDescriptor propertyDescriptor in TypeDescriptor.GetProperties(this))
                {
                    var error = this[propertyDescriptor.Name];
                    if (!string.IsNullOrEmpty(error))
                    {
                        // An empty SaleName plus StartTime "9:30" gives "The sale name must be
                        // specified, The start time must be in the format HH:MM ...", in
                        // descriptor order.
                        result.Append((result.Length != 0 ? ", " : "") + error);
                    }
                }

                return result.ToString();
            }
        }

        private string _StartTime;
        /// <summary>
        /// Kept as text rather than a DateTime, which is why the indexer parses it; the setter
        /// accepts any string, including null.
        /// </summary>
        public string StartTime
        {
            get { return _StartTime; }
            set
            {
                _StartTime = value;
                OnPropertyChanged(new PropertyChangedEventArgs("StartTime"));
            }
        }

        private string _EndTime;
        public string EndTime
        {
            get { return _EndTime; }
            set
            {
                _EndTime = value;
                OnPropertyChanged(new PropertyChangedEventArgs("EndTime"));
            }
        }

        public bool IsValid
        {
            // Reruns the full Error scan on every read.
            get { return string.IsNullOrEmpty(this.Error); }
        }
    }
}

/*
 * Holds the waiting period running for one outbound firearm under one waiting period rule: the day
 * of sale, the date and time the period ends, an Active flag, and the emails sent to the customer
 * before and after the period completed. Every setter stores its value and raises PropertyChanged
 * with the property's name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace TALLARIO.DataLayer
{
    public class WaitingPeriodDetail : DataLayerBase, INotifyPropertyChanged
    {
        #region EntityFramework Code First Fields

        private int _WaitingPeriodDetailID;
        private int _WaitingPeriodID;
        private long _OutboundFirearmID;
        /// <summary>
        /// Null until the firearm is sold; delete checks look for active periods with no day of
        /// sale.
        /// </summary>
        private DateTime? _DayOfSale;
        private DateTime _EndDate;
        /// <summary>
        /// The email sent while the period was still running (EmailSent1); the one sent after it
        /// ended is EmailSentPostCompletedID (EmailSent). At most one of the two is set at a time.
        /// </summary>
        private int? _EmailSentPreCompletedID;
        private int? _EmailSentPostCompletedID;
        private bool _Active;
        private WaitingPeriod _WaitingPeriod;
        private OutboundFirearm _OutboundFirearm;
        private EmailSent _EmailSent;
        private EmailSent _EmailSent1;

        #endregion

        public WaitingPeriodDetail() { }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the event only when at least one handler is attached.
        /// </summary>
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }

        #region EntityFramework Code First Properties

        public int WaitingPeriodDetailID
        {
            get { return _WaitingPeriodDetailID; }
            set { _WaitingPeriodDetailID = value; OnPropertyChanged(new PropertyChangedEventArgs("WaitingPeriodDetailID")); }
        }
        public int WaitingPeriodID
        {
            get { return _WaitingPeriodID; }
            set { _WaitingPeriodID = value; OnPropertyChanged(new PropertyChangedEventArgs("WaitingPeriodID")); }
        }
        public long OutboundFirearmID
        {
            get { return _OutboundFirearmID; }
            set { _OutboundFirearmID = value; OnPropertyChanged(new PropertyChangedEventArgs("OutboundFirearmID")); }
        }
        public DateTime? DayOfSale
        {
            get { return _DayOfSale; }
            set { _DayOfSale = value; OnPropertyChanged(new PropertyChangedEventArgs("DayOfSale")); }
        }
        public DateTime EndDate
        {
            get { return _EndDate; }
            set { _EndDate = value; OnPropertyChanged(new PropertyChangedEventArgs("EndDate")); }
        }
        public int? EmailSentPreCompletedID
        {
            get { return _EmailSentPreCompletedID; }
            set { _EmailSentPreCompletedID = value; OnPropertyChanged(new PropertyChangedEventArgs("EmailSentPreCompletedID")); }
        }
        public int? EmailSentPostCompletedID
        {
            get { return _EmailSentPostCompletedID; }
            set { _EmailSentPostCompletedID = value; OnPropertyChanged(new PropertyChangedEventArgs("EmailSentPostCompletedID")); }
        }
        public bool Active
        {
            get { return _Active; }
            set { _Active = value; OnPropertyChanged(new PropertyChangedEventArgs("Active")); }
        }
        public virtual WaitingPeriod WaitingPeriod
        {
            get { return _WaitingPeriod; }
            set { _WaitingPeriod = value; OnPropertyChanged(new PropertyChangedEventArgs("WaitingPeriod")); }
        }
        public virtual OutboundFirearm OutboundFirearm
        {
            get { return _OutboundFirearm; }
            set { _OutboundFirearm = value; OnPropertyChanged(new PropertyChangedEventArgs("OutboundFirearm")); }
        }
        public virtual EmailSent EmailSent
        {
            get { return _EmailSent; }
            set { _EmailSent = value; OnPropertyChanged(new PropertyChangedEventArgs("EmailSent")); }
        }
        public virtual EmailSent EmailSent1
        {
            get { return _EmailSent1; }
            set { _EmailSent1 = value; OnPropertyChanged(new PropertyChangedEventArgs("EmailSent1")); }
        }

        #endregion
    }
}

/*
 * A Telerik tab item for one customer that exposes three marker brushes. Each marker's border
 * brush is a constant colour. Its fill brush is transparent while its flag is false and matches
 * the border while it is true. Each flag setter stores the value and then raises PropertyChanged
 * for the matching fill brush, so a bound fill redraws.
 */
using System.ComponentModel;
using System.Windows.Media;
using Telerik.Windows.Controls;

namespace Axis.WPF.Common.Controls
{
    public class PartyControlTabItem : RadTabItem, INotifyPropertyChanged
    {
        #region Brushes
        /// <summary>
        /// The brushes are parsed once from ARGB hex strings and held statically, so every tab
        /// shares the same instances.
        /// </summary>
        private static readonly Brush _pink = (SolidColorBrush)new BrushConverter().ConvertFromString("#FFDA04C8");
        private static readonly Brush _blue = (SolidColorBrush)new BrushConverter().ConvertFromString("#FF359BDE");
        private static readonly Brush _green = (SolidColorBrush)new BrushConverter().ConvertFromString("#FF4BC233");

        public Brush ActiveTransactionBorderBrush { get { return _blue; } }
        public Brush ActiveRentalBorderBrush { get { return _pink; } }
        public Brush WaiverBorderBrush { get { return _green; } }

        public Brush ActiveTransactionFillBrush
        {
            get
            {
                // For example, HasActiveTransaction true returns the blue border brush, and false
                // returns Transparent.
                return HasActiveTransaction == false
                    ? Brushes.Transparent
                    : ActiveTransactionBorderBrush;
            }
        }
        public Brush ActiveRentalFillBrush
        {
            get
            {
                return HasActiveRental == false
                    ? Brushes.Transparent
                    : ActiveRentalBorderBrush;
            }
        }
        public Brush WaiverFillBrush
        {
            get
            {
                return IsWaiverSigned == false
                    ? Brushes.Transparent
                    : WaiverBorderBrush;
            }
        }
        #endregion

        #region Business data bound to UI properties

        /// <summary>
        /// These fields start false, so all three fills start transparent.
        /// </summary>
        private bool _isWaiverSigned, _hasActiveRental, _hasActiveTransaction;

        public long CustomerID { get; set; }
        public bool HasActiveTransaction
        {
            get { return _hasActiveTransaction; }
            // Only the fill brush name is raised, not HasActiveTransaction, and it is raised even
            // when the value is unchanged.
            set { _hasActiveTransaction = value; OnPropertyChanged("ActiveTransactionFillBrush"); }
        }
        public bool HasActiveRental
        {
            get { return _hasActiveRental; }
            set { _hasActiveRental = value; OnPropertyChanged("ActiveRentalFillBrush"); }
        }
        public bool IsWaiverSigned
        {
            get { return _isWaiverSigned; }
            set { _isWaiverSigned = value; OnPropertyChanged("WaiverFillBrush"); }
        }

        #endregion Business data bound to UI properties

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName = null)
        {
            // The handler is copied to a local first, so a subscriber detaching between the null
            // check and the call cannot cause a null invocation.
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}

/*
 * Keeps Price, Cost and the gross profit margin consistent as any one of them is edited, using
 * GrossProfitCalculator for both directions of the calculation. The Cost and Price setters route
 * through UpdateGrossProfit. That method recomputes the stored margin, or the price, only when the
 * public field CurentlyChangingProperty names the field being updated, so an editor sets that
 * field before assigning. When the field is null, OnInit recomputes the margin on every update.
 * GrossProfitPercentForUI exposes the margin on a 0–100 scale, while GrossProfitPercent stores it
 * as a fraction.
 */
using System;
using Axis.Shared.Common.Helpers;

namespace UIModels
{
    public class GrossProfitItem : BaseUIModel<long>
    {
        private decimal _gp;
        private decimal _unitCost;
        private decimal _price;

        /// <summary>
        /// Names the property the user is editing. A value of null means no edit is in progress,
        /// and every price or cost change then refreshes the margin.
        /// </summary>
        public string CurentlyChangingProperty;
        public void UpdateGrossProfit(string fieldName)
        {
            // Runs first so that, with no edit in progress, the margin is refreshed before the
            // switch checks anything.
            OnInit();

            switch (fieldName)
            {
                case "Price":
                    {
                        //If Price has been changed and price is the property being edited
                        if (CurentlyChangingProperty == "Price")
                        {
                            GrossProfitPercent = GrossProfitCalculator.GetGrossProfitMargin(Price, Cost);
                            OnPropertyChanged("GrossProfitPercentForUI");
                        }
                        break;
                    }
                case "Cost":
                    {
                        //If Cost has been changed and cost is the property being edited
                        if (CurentlyChangingProperty == "Cost")
                        {
                            GrossProfitPercent = GrossProfitCalculator.GetGrossProfitMargin(Price, Cost);
                            OnPropertyChanged("GrossProfitPercentForUI");
                        }
                        break;
                    }
                // Reached only when a caller passes this name directly, because the
                // GrossProfitPercentForUI setter assigns Price, which updates with "Price". With
                // CurentlyChangingProperty also set to this name, the Price branch skips
                // recomputing, so the margin the user typed is kept instead of being recalculated
                // from the rounded price.
                case "GrossProfitPercentForUI":
                    {
                        if(CurentlyChangingProperty == "GrossProfitPercentForUI")
                        {
                            Price = GrossProfitCalculator.GetPrice(GrossProfitPercent, Cost);
                            
                            OnPropertyChanged("Price");
                        }
                        break;
                    }
            }
        }

        private void OnInit()
        {
            if (CurentlyChangingProperty == null)
            {
                GrossProfitPercent = GrossProfitCalculator.GetGrossProfitMargin(Price, Cost);
            }
        }


        public decimal GrossProfitPercentForUI
        {
            get
            {
                // Uses the unrounded _price rather than Price. The margin is scaled to a
                // percentage and rounded, for example 0.123456 shows as 12.35.
                return Math.Round(
                        (GrossProfitCalculator.GetGrossProfitMargin(_price, Cost) * 100), 2);
            }

            set
            {
                // Values above 100 are ignored without any notification, so the view keeps showing
                // the previous figure. Negative values are not rejected.
                if (value > 100)
                    return;

                // Converts the percentage to a fraction, for example 25 is stored as 0.25, before
                // the price is derived from it and the cost.
                GrossProfitPercent = value / 100;

                Price = GrossProfitCalculator.GetPrice(GrossProfitPercent, Cost);

                OnPropertyChanged("Price");
                OnPropertyChanged("GrossProfitPercentForUI");
            }
        }

        public bool IsGrossProfitEditable
        {
            get
            {
                // Returns false when Cost is zero, the case in which editing the margin is
                // disabled.
                return !(Cost == 0);
            }

        }

        public decimal Cost
        {
            get { return _unitCost; }
            // Assigning the cost triggers the margin update first, so the dependent properties
            // announced afterwards already reflect the new margin.
            set
            {
                _unitCost = value;
                UpdateGrossProfit("Cost");
                OnPropertyChanged("UnitCostWarning");
                OnPropertyChanged("IsGrossProfitEditable");
                OnPropertyChanged("ReceivedCost");
            }
        }

        public virtual decimal Price
        {
            // Returns _price rounded to 2 places with Math.Round's default to-even rule, for
            // example 10.005 gives 10.00 and 10.015 gives 10.02. The unrounded value stays in
            // _price.
            get { return Math.Round(_price, 2); }
            // The setter raises no "Price" notification itself; GrossProfitPercentForUI and
            // UpdateGrossProfit raise it where they change the price.
            set {
                _price = value;
                UpdateGrossProfit("Price");
            }
        }

        public decimal? GrossProfitPercent
        {
            get
            {
                return _gp;
            }
            set
            {
                // A null assignment is stored as 0, so the getter never returns null.
                _gp = value ?? 0;

            }
        }
    }
}

/*
 * Pure decimal formulas behind the inventory valuation, cost trend and sales reports, plus lookups
 * that turn stored codes into report labels. Every method is static and stateless, and several
 * build on others: GrossProfitPercent, GrossProfitPercentNeverNegative and
 * ExtendedGrossProfitDollars all start from GrossProfitDollars. Ratios come back as fractions, not
 * percentages. Each division by a value that can be zero returns 0 instead, so rows with no sales,
 * stock or transactions print zero rather than failing. The label lookups compare exact codes and
 * pass unknown values through unchanged.
 */
using System;

namespace Axis.Shared.Common.Helpers
{
    public static class FieldCalculations
    {
        #region Calculations
        //Used the Prime Reports Inventory Valuation Report to obtain the calculations
        public static decimal ExtendedLastCost(decimal quantity, decimal lastCost)
        {
            // Extended values multiply a per-unit figure by the quantity on hand or sold, e.g. 4
            // units at 12.50 give 50.00.
            return quantity * lastCost;
        }

        public static decimal ExtendedAvergeCost(decimal quantity, decimal averageCost)
        {
            return quantity * averageCost;
        }

        /// <summary>
        /// Averages the beginning and ending inventory values, each being cost times quantity:
        /// 10.00 × 4 and 12.00 × 6 give (40 + 72) / 2 = 56.00.
        /// </summary>
        public static decimal AverageCarryingCost(decimal beginningAvgCost, decimal endingAvgCost,
            int beginningQoH, int endingQoH)
        {
            return (beginningAvgCost * beginningQoH + endingAvgCost * endingQoH) / 2;
        }


        //Used the Avg Cost Trends report for the calculations
        //Extended retail price = quantity sold * retail price. Retail price is not tax adjusted.
        public static decimal ExtendedRetailPrice(decimal quantity, decimal retailPrice)
        {
            return quantity * retailPrice;
        }

        //Discount Amount = var Price - var Price Charged
        public static decimal DiscountAmount(decimal price, decimal pricecharged)
        {
            return price - pricecharged;
        }

        //Gross profit dollars = var Price – var Average Cost
        public static decimal GrossProfitDollars(decimal price, decimal averageCost)
        {
            return price - averageCost;
        }

        //Gross profit percent = Gross Profit Dollars / var Price 
        public static decimal GrossProfitPercent(decimal price, decimal averageCost)
        {
            // A zero price has no meaningful margin, so 0 is returned rather than dividing by
            // zero.
            if (price == 0)
            {
                return 0;
            }
            else if (price < 0)
            {
                // For a negative price the ratio is negated so its sign follows the profit
                // dollars: price -100 and cost 60 give -160 / -100 = 1.6, which is returned as
                // -1.6.
                return -(GrossProfitDollars(price, averageCost) / price);
            }
            else
            {
                // Price 100 and cost 60 give 40 / 100 = 0.4.
                return GrossProfitDollars(price, averageCost) / price;
            }

        }

        public static decimal GrossProfitPercentNeverNegative(decimal price, decimal averageCost)
        {
            // Only the price is guarded here, so zero or negative prices give 0, but a positive
            // price below cost still gives a negative ratio, e.g. 50 and 60 give -0.2.
            if (price <= 0) return 0;
            return GrossProfitDollars(price, averageCost) / price;
        }

        //Extended gross profit dollars = Quantity * Gross profit dollars
        public static decimal ExtendedGrossProfitDollars(decimal quantity, decimal retailPrice, decimal averageCost)
        {
            // The per-unit profit is found first and then multiplied: 3 units at 100 with cost 60
            // give 40 × 3 = 120.
            return GrossProfitDollars(retailPrice, averageCost) * quantity;
        }

        public static decimal PercentageOfTotal(decimal firstCount, decimal totalCount)
        {
            // Returns the share of a total as a fraction, e.g. 25 of 200 gives 0.125, and an empty
            // total gives 0.
            if (totalCount == 0)
            {
                return 0;
            }

            return firstCount / totalCount;
        }

        public static decimal PercentageOfProfit(decimal firstGP, decimal totalGP)
        {
            // Follows the same rule for profit share, and a negative item profit against a
            // positive total yields a negative share.
            if (totalGP == 0)
            {
                return 0;
            }
            return (firstGP / totalGP);
        }

        //Turns = COGS / AVG Carying Cost
        public static decimal TurnsCalculation(decimal cogs, decimal avgCarryingCost)
        {
            // A cost of goods of 112 against an average carrying cost of 56 gives 2 turns, and no
            // carrying cost gives 0.
            if (avgCarryingCost == 0)
            {
                return 0;
            }
            return (cogs / avgCarryingCost);
        }
        //Avg Items Per Transaction = var Item Count / var Transaction Count
        public static decimal AverageItemPerTransaction(int itemcount, int transactioncount)
        {
            if (transactioncount == 0)
            {
                return 0;
            }
            // Both counts are cast before dividing so the result keeps its fraction: 7 items over
            // 2 transactions give 3.5, not 3.
            return (decimal)itemcount / (decimal)transactioncount;
        }
        //Avg Transaction = var Transaction Totals / var Transaction Count
        public static decimal AverageTransactionAmount(int TransactionCount, decimal TransactionTotals)
        {
            if (TransactionCount == 0)
            {
                return 0;
            }
            // The int count is promoted to decimal, so 100 over 3 transactions gives a
            // full-precision decimal rather than a whole number.
            return TransactionTotals / TransactionCount;
        }
        //Avg Daily Sales = Avg Weekly Sales / 7
        public static decimal AverageDailySales(decimal AverageWeeklySales)
        {
            // The divisor is a constant 7, so no zero guard is needed, and weekly sales of 70 give
            // 10 a day.
            return AverageWeeklySales / 7;
        }
        //Sales and Tax Total = Sales Total + Tax Total
        public static decimal SalesAndTaxTotal(decimal SalesTotal, decimal TaxTotal)
        {
            return SalesTotal + TaxTotal;
        }
        //Tax Total Sales = Taxable Total + Non-Taxable Total + Tax Exempt + Web Order Total 
        public static decimal TaxTotalSales(decimal TaxableTotal, decimal NonTaxableTotal, decimal TaxExempt, decimal WebOrderTotal)
        {
            return TaxableTotal + NonTaxableTotal + TaxExempt + WebOrderTotal;
        }
        #endregion

        public static decimal RoundTaxToNearestHundrethIfNeeded(decimal taxToRound)
        {
            // Values with at most two decimal places pass through unchanged, because the amount
            // times 100 then has no fraction, e.g. 2.50. Finer values are truncated to two places
            // and then have 0.01 added, so 1.234
            // becomes 1.23 + 0.01 = 1.24.
            return ((taxToRound * 100) % 1 != 0) ? Math.Truncate(taxToRound * 100) / 100 + new decimal(.01) : taxToRound;
        }

        #region Called in the Report Library

        public static string ReplaceDiscountType(string disctype)
        {
            // Codes match exactly and case-sensitively, an unknown code is returned as given, and
            // null becomes an empty string.
            switch (disctype)
            {
                case AxisConstantLibrary.DiscountConstants.TypeOverride:
                    disctype = AxisConstantLibrary.DiscountConstants.TypeReplacementOverride;
                    break;
                case AxisConstantLibrary.DiscountConstants.TypeMembership:
                    disctype = AxisConstantLibrary.DiscountConstants.TypeReplacementMembership;
                    break;
                case AxisConstantLibrary.DiscountConstants.TypeQuantity:
                    disctype = AxisConstantLibrary.DiscountConstants.TypeReplacementQuantity;
                    break;
                case AxisConstantLibrary.DiscountConstants.TypePromotion:
                    disctype = AxisConstantLibrary.DiscountConstants.TypeReplacementSale;
                    break;
                case AxisConstantLibrary.DiscountConstants.TypeWeb:
                    disctype = AxisConstantLibrary.DiscountConstants.TypeReplacementWeb;
                    break;
            }

            return disctype ?? "";
        }

        public static string ReplaceBoolWithYOrN(bool yesorno)
        {
            string YOrN = "N";

            if (yesorno == true)
                YOrN = "Y";

            return YOrN;
        }

        public static string ReplaceActionTypeWithNFAOrNonNFA(string actionType)
        {

            // Upper-casing makes this match the labels ReplaceDefaultActionType produces, such as
            // "Short Barrel Rifle" or "Machine Gun", in any case. A compact code like
            // "SHORTBARRELRIFLE" falls to Non-NFA, and null throws NullReferenceException.
            if (actionType.ToUpper() == "SHORT BARREL RIFLE" || actionType.ToUpper() == "SHORT BARREL SHOTGUN" ||
                actionType.ToUpper() == "SILENCER" || actionType.ToUpper() == "MACHINE GUN" ||
                actionType.ToUpper() == "ANY OTHER WEAPON" || actionType.ToUpper() == "DESTRUCTIVE DEVICE")
            {
                return "NFA";
            }
            else
            {
                return "Non-NFA";

            }

        }

        public static string ReplaceDefaultActionType(string actionType)
        {
            string defaultActionType = actionType;

            // Matches the stored codes case-sensitively, passes unlisted codes through, and turns
            // null into an empty string.
            switch (actionType)
            {
                case "OTHER":
                    defaultActionType = "Other";
                    break;
                case "PISTOL":
                    defaultActionType = "Pistol";
                    break;
                case "RCVR":
                    defaultActionType = "Receiver";
                    break;
                case "REVOLVER":
                    defaultActionType = "Revolver";
                    break;
                case "RIFLE":
                    defaultActionType = "Rifle";
                    break;
                case "SHOTGUN":
                    defaultActionType = "Shotgun";
                    break;
                case "FRAME":
                    defaultActionType = "Frame";
                    break;
                case "PISTOLGRIP":
                    defaultActionType = "Pistol Grip Firearm";
                    break;
                case "SHORTBARRELRIFLE":
                    defaultActionType = "Short Barrel Rifle";
                    break;
                case "SHORTBARRELSHOTGUN":
                    defaultActionType = "Short Barrel Shotgun";
                    break;
                case "SILENCER":
                    defaultActionType = "Silencer";
                    break;
                case "MACHINEGUN":
                    defaultActionType = "Machine Gun";
                    break;
                case "ANTIQUE":
                    defaultActionType = "Antique";
                    break;
                case "ANY OTHER WEAPON":
                    defaultActionType = "Any Other Weapon";
                    break;
                case "DESTRUCTIVE DEVICE":
                    defaultActionType = "Destructive Device";
                    break;
            }

            return defaultActionType ?? "";
        }

        public static string ReplaceAuditType(string auditType)
        {
            string replaceAudit = auditType;

            // Maps audited field names to labels under the same pass-through and null rules.
            switch (auditType)
            {
                case "AutoOrder":
                    replaceAudit = "Auto Order";
                    break;
                case "AverageCost":
                    replaceAudit = "Adjust Average Cost";
                    break;
                case "DescriptorID":
                    replaceAudit = "Adjust Product Attribute Descriptor";
                    break;
                case "LastCost":
                    replaceAudit = "Last Cost";
                    break;
                case "MinLevel":
                    replaceAudit = "Min Level";
                    break;
                case "MaxLevel":
                    replaceAudit = "Max Level";
                    break;
                case "PhysicalQoH":
                    replaceAudit = "Adjust QoH";
                    break;
                case "ProductID":
                    replaceAudit = "Adjust Serialized Non-Firearm";
                    break;
                case "ProductTaxID":
                    replaceAudit = "Adjust Product Tax";
                    break;
                case "RoundingMethod":
                    replaceAudit = "Tax Rounding Method";
                    break;
                case "IsStockItem":
                    replaceAudit = "Is Stock Item";
                    break;
            }

            return replaceAudit ?? "";
        }

        public static string GetHourInStringFormat(DateTime date)
        {
            var hour = date.Hour;
            string ampm = ":00 AM";

            // Hours 0 to 11 are printed as they stand with AM, e.g. 9 gives "9:00 AM".
            if (hour < 12)
            {
                return hour + ampm;
            }
            // Hour 12 keeps its number and switches to PM.
            if (hour == 12)
            {
                ampm = ":00 PM";
                return hour + ampm;
            }
            // Afternoon hours 13 to 23 drop 12, so 15 gives "3:00 PM".
            hour = hour - 12;
            ampm = ":00 PM";

            return hour + ampm;
        }

        public static string GetDayInStringFormat(int day)
        {
            // The numbering follows DayOfWeek, with Sunday as 0, and anything outside 0 to 6
            // returns null rather than an empty string.
            switch (day)
            {
                case 0: return "Sunday";
                case 1: return "Monday";
                case 2: return "Tuesday";
                case 3: return "Wednesday";
                case 4: return "Thursday";
                case 5: return "Friday";
                case 6: return "Saturday";
                default: return null;
            }
        }

        public static decimal GrossMarginReturnOnInvestment(decimal gpDollar, int monthsPassed, decimal averageValueOnHand)
        {
            // Annualizes monthly gross profit and divides it by the average inventory value: 3000
            // over 6 months against 10000 gives 500 × 12 / 10000 = 0.6. Zero months or a zero
            // value gives 0.
            return (averageValueOnHand == 0 || monthsPassed == 0) ? 0 : (gpDollar / monthsPassed) * 12 / averageValueOnHand;
        }

        #endregion
    }
}

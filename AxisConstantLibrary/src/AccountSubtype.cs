namespace AxisConstantLibrary
{
    using System;

    /// <summary>
    /// Account Subtype Values
    /// - need to maintain the values between a .Net enum value and database integer value
    /// - Account table "Subtype" field calls out additional details for some Account Types
    /// </summary>
    public enum AccountSubtype
    {
        /// <summary>
        /// Account Subtype used by Axis. Account Type '3'-Receivable
        /// </summary>
        Layaway = 1000,

        /// <summary>
        /// Account Subtype used by Axis. Account Type '3'-Receivable
        /// </summary>
        SpecialOrderDeposits = 1100,

        /// <summary>
        /// Account Subtype used by Axis. Account Type '8'-Liability
        /// </summary>
        WorkOrderDeposits = 1200,

        /// <summary>
        /// Account Subtype used by Axis. Account Type '8'-Liability
        /// </summary>
        GiftCardLiability = 5,

        /// <summary>
        /// Account Subtype used by Axis. Account Type '8'-Liability
        /// </summary>
        DepositLiability = 11,

        /// <summary>
        /// Account Subtype used by Axis. Account Type '8'-Liability
        /// </summary>
        ConsignmentLiability = 12,

        /// <summary>
        /// Account Subtype used by Axis. Account Type '24'-Possible Asset
        /// </summary>
        ShortOverAccount = 2000,

        /// <summary>
        /// Account Subtype for Cashout Account Type 'Cash' and Description 'Cage House'
        /// </summary>
        House = 6,

        /// <summary>
        /// Account Subtype for Cashout Account Type 'Cash' and Description 'Cage Cash Drawer'
        /// </summary>
        CashDeposits = 1,

        /// <summary>
        /// Account Subtype for Cashout Account Type 'Check' and Description 'Cage Check Drawer'
        /// </summary>
        CheckDeposits = 4,

        /// <summary>
        /// Account Subtype for Cashout Account Type 'Visa' and Description 'Cage Visa Drawer'
        /// </summary>
        VisaDeposits = 7,

        /// <summary>
        /// Account Subtype for Cashout Account Type 'Mastercard' and Description 'Cage Mastercard Drawer'
        /// </summary>
        MastercardDeposits = 8,

        /// <summary>
        /// Account Subtype for Cashout Account Type 'Discover' and Description 'Cage Discover Drawer'
        /// </summary>
        DiscoverDeposits = 10,

        /// <summary>
        /// Account Subtype for Cashout Account Type 'American Express' and Description 'Cage American Express Drawer'
        /// </summary>
        AmericanExpressDeposits = 9,

        /// <summary>
        /// Account Subtype for Cashout Account Type 'Debit' and Description 'Cage Debit Drawer'
        /// </summary>
        DebitDeposits = 3,

        /// <summary>
        /// Account Subtype for Cashout Account Type 'MiscCard' and Description 'Gift Card Drawer'
        /// </summary>
        MiscCardDeposits = 2,

        /// <summary>
        /// Account Subtype used by Axis. Account Type '7'-Cash
        /// </summary>
        GiftCard = 5,

        /// <summary>
        /// Account Subtype used by Axis. Account Type '4'-Sales
        /// </summary>
        Shipping = 4000,

        /// <summary>
        /// Account Subtype used by Axis. Account Type '3'-Receivable
        /// </summary>
        Discount = 4100,

        /// <summary>
        /// Account Subtype used by Axis. Account Type '7'-Cash
        /// </summary>
        PaidOut = 4200,

        /// <summary>
        /// Account Subtype used by Axis. Account Type '24'-Possible Asset
        /// </summary>
        Adjustment = 4400,

        /// <summary>
        /// Account Subtype used by Axis. Account Type '24'-Possible Asset
        /// </summary>
        MultistoreTransfer = 4500
    }
}

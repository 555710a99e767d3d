/*
 * Transaction status: the single-letter members C, H and V map to Completed, Suspend and Void
 * through their Description texts, and Started is implicitly 3.
 */
using System;
using System.ComponentModel;

namespace AxisConstantLibrary.Enums
{
    /// <summary>
    /// TransactionStatusEnum    
    /// </summary>
    public enum TransactionStatusEnum
    {
        [Description("Completed")]
        C,
        [Description("Suspend")]
        H,
        [Description("Void")]
        V,
        [Description("Started")]
        Started
    }
}

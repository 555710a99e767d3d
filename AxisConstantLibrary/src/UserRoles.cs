/*
 * Lists role names as string constants and groups two of them into the PCICompliance list.
 */
using System.Collections.Generic;

namespace AxisConstantLibrary
{
    public static class UserRoles
    {
        public const string CreditCardSetup = "CreditCardSetup";
        public const string AuditLogView = "AuditLogView";
        public const string INVENTORY_MANAGEMENT = "InventoryManagement";
        public const string FenveNorOrderingSetup = "FenveNorOrderingSetup";
        public const string ThirdPartyIntegrationSetup = "ThirdPartyIntegrationSetup";
        public const string GearfireOrderingSetup = "GearfireOrderingSetup";
        public const string MULTISTORE_SETUP = "MultistoreSetup";
        public const string SetupSystemAuditLog = "SetupSystemAuditLog";
        /// <summary>
        /// The value is spelled APISetup, not ApiSetup; string equality in .NET is case-sensitive
        /// by default.
        /// </summary>
        public const string ApiSetup = "APISetup";
        public const string ReceivingReceiveAllButton = "ReceivingReceiveAllButton";
        public const string Manufacturing = "Manufacturing";
        public const string ManufacturingEdit = "ManufacturingEdit";
        public const string ManufacturingTransactions = "ManufacturingTransactions";
        public const string NICsECheck = "NICsECheck";
        public const string NICsECheckSetup = "NICsECheckSetup";
        public const string NICsECheckLogs = "NICsECheckLogs";
        /// <summary>
        /// The values begin with 4473, which a C# identifier cannot, so the member names put it
        /// later.
        /// </summary>
        public const string EStorage4473 = "4473EStorage";
        public const string EStorageIOI4473 = "4473EStorageIOI";
        public const string Firearms = "Firearms";

        /// <summary>
        /// Filled once at type initialization from CreditCardSetup and AuditLogView, so it holds
        /// exactly those two strings in that order until the list is changed.
        /// </summary>
        public static List<string> PCICompliance = new List<string> { CreditCardSetup, AuditLogView};
    }
}

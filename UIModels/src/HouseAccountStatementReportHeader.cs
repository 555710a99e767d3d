using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel.DataAnnotations;

namespace UIModels
{
    /// <summary>
    /// Top-level model for printing statements: the store name plus the customer statement models,
    /// typed only as IEnumerable.
    /// </summary>
    public class HouseAccountStatementReportHeader : BaseUIModel<long>
    {
        /// <summary>
        /// A collection of UIModels for Customers with their house account statements.
        /// </summary>
        public IEnumerable HouseAccountStatementsCustomerList { get; set; }

        /// <summary>
        /// The name of the store that the print was initiated from.
        /// </summary>
        public String StoreName { get; set; }
    }

}

using System;
using AxisConstantLibrary.Interfaces;

namespace Dortador.Common.EntityFramework.Entities
{
    /// <summary>
    ///     This base entity defines the most basic columns in any master or detail table. Other entities should
    ///     inherit from this base entity.
    /// </summary>
    public class BaseDortadorEntity : IBaseDortadorEntity
    {
        /// <summary>
        ///     Entity create date
        /// </summary>
        public DateTime CreatedDate { get; set; }

        /// <summary>
        ///     Entity last update date
        /// </summary>
        public DateTime UpdatedDate { get; set; }

        /// <summary>
        ///     Entity latest update employee id
        /// </summary>
        public int UpdatedEmployeeId { get; set; }

        /// <summary>
        ///     Entity create employee id
        /// </summary>
        public int CreatedEmployeeId { get; set; }

        /// <summary>
        ///     Entity lastest update machine name
        /// </summary>
        public string UpdatedMachine { get; set; }

        /// <summary>
        ///     Entity create machine name
        /// </summary>
        public string CreatedMachine { get; set; }
    }
}

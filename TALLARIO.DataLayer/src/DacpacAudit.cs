/*
 * Holds one audit entry, made of an update time and a message, plus the members inherited from
 * DataLayerBase.
 */
namespace TALLARIO.DataLayer
{
    using System;
    using System.Data.SqlTypes;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    public class DacpacAudit : DataLayerBase
    {
        private System.DateTime _UpdateDateTime;
        public System.DateTime UpdateDateTime
        {
            get { return this._UpdateDateTime; }
            set { this._UpdateDateTime = value;}
        }

        /// <summary>
        /// Starts as an empty string, so an unset entry reads as "" rather than null, though the
        /// setter still accepts null.
        /// </summary>
        private string _Message = string.Empty;
        public string Message
        {
            get { return this._Message; }
            set { this._Message = value;}
        }

    }
}

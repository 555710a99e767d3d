/*
 * Holds a single Guid, OperationKey, on top of the members inherited from DataLayerBase, and has
 * no other state or logic.
 */
namespace TALLARIO.DataLayer
{
    using System;
    using System.Data.SqlTypes;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    public class C__RefactorLog : DataLayerBase
    {
        private System.Guid _OperationKey;
        public System.Guid OperationKey
        {
            get { return this._OperationKey; }
            set { this._OperationKey = value;}
        }

    }
}

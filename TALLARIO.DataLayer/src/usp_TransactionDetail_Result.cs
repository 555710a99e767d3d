/*
 * Holds one transaction-detail row covering transaction, customer, product, pricing, machine and
 * employee fields. Each field is private and sits behind a get/set property with no validation.
 * The properties keep their lowercase names as written.
 */
#region

using System;

#endregion

namespace TALLARIO.DataLayer
{
    public class usp_TransactionDetail_Result
    {
        public usp_TransactionDetail_Result()
        { }

        /// <summary>
        /// Nullable, so a row without a timestamp keeps null instead of DateTime.MinValue.
        /// </summary>
        private DateTime? _transtimestamp;

        public DateTime? transtimestamp
        {
            get { return this._transtimestamp; }
            set { this._transtimestamp = value; }
        }

        private Int64 _transactionid;

        public Int64 transactionid
        {
            get { return this._transactionid; }
            set { this._transactionid = value; }
        }

        /// <summary>
        /// Every string field here starts as String.Empty, so a value that is never set reads as
        /// empty rather than null unless null is assigned explicitly.
        /// </summary>
        private string _department = System.String.Empty;


        public string department
        {
            get { return this._department; }
            set { this._department = value; }
        }

        private string _manufacturer = System.String.Empty;


        public string manufacturer
        {
            get { return this._manufacturer; }
            set { this._manufacturer = value; }
        }

        private string _item = System.String.Empty;


        public string item
        {
            get { return this._item; }
            set { this._item = value; }
        }

        /// <summary>
        /// Defaults to 0 when no customer value is assigned.
        /// </summary>
        private int _customerid;

        public int customerid
        {
            get { return this._customerid; }
            set { this._customerid = value; }
        }

        private string _lastname = System.String.Empty;


        public string lastname
        {
            get { return this._lastname; }
            set { this._lastname = value; }
        }

        private string _firstname = System.String.Empty;


        public string firstname
        {
            get { return this._firstname; }
            set { this._firstname = value; }
        }

        private string _productupc = System.String.Empty;


        public string productupc
        {
            get { return this._productupc; }
            set { this._productupc = value; }
        }

        private string _shortdescription = System.String.Empty;


        public string shortdescription
        {
            get { return this._shortdescription; }
            set { this._shortdescription = value; }
        }

        /// <summary>
        /// regularprice and pricecharged are non-nullable and read as 0 when unset, whereas
        /// Discounted below can be null. No property derives from another. For example, assigning
        /// regularprice 10.00 and pricecharged 8.00 leaves Discounted null until it is assigned.
        /// </summary>
        private decimal _regularprice;

        public decimal regularprice
        {
            get { return this._regularprice; }
            set { this._regularprice = value; }
        }

        private decimal _pricecharged;

        public decimal pricecharged
        {
            get { return this._pricecharged; }
            set { this._pricecharged = value; }
        }

        private decimal? _Discounted;

        public decimal? Discounted
        {
            get { return this._Discounted; }
            set { this._Discounted = value; }
        }


        private string _machineid = System.String.Empty;


        public string machineid
        {
            get { return this._machineid; }
            set { this._machineid = value; }
        }

        private string _employee = System.String.Empty;


        public string employee
        {
            get { return this._employee; }
            set { this._employee = value; }
        }

        /// <summary>
        /// Declared as Int64 while the property says long, but both name the same 64-bit type, so
        /// no conversion happens.
        /// </summary>
        private Int64 _productid;

        public long productid
        {
            get { return this._productid; }
            set { this._productid = value; }
        }
    }
}

/*
 * Holds one sales transaction as an Entity Framework entity and derives its money figures from its
 * related rows. Total, Tax and SubTotal each read TransactionDetails on every get: they keep only
 * active details, sum them by kind with a sign per kind, round the result, and log any exception;
 * Total and SubTotal then return a fallback value while Tax rethrows. Change sums the active rows of TransactionPaymentDetails in
 * the same way. AddIncludesForTransactionTotal adds eager loads to a query so these navigations
 * come back with the transaction. Every stored property's setter writes its field and then raises
 * PropertyChanged with that property's name.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Data;
using TALLARIO.DataLayer;
using Axis.Shared.Common.Logging;
using System.Data.Entity;
using TALLARIO.DataLayer.Interfaces;

namespace TALLARIO.DataLayer
{
	/// <summary>
	/// Listeners hear only about properties whose setter ran; the computed Total, Tax, SubTotal and
	/// Change never raise PropertyChanged.
	/// </summary>
	public class Transaction : DataLayerBase, INotifyPropertyChanged, IStandardFields, ICompanyStore
	{

		#region Variables

		/// <summary>
		/// Backing fields for the scalar columns; each is written only through its property setter
		/// so that a change notification follows.
		/// </summary>
		private long _TransactionID;
		private int _CompanyID;
		private int _StoreID;
		private DateTime _TransTimeStamp;
		private int _CustomerID;
		private int _EmployeeID;
		private int? _DrawerAssignmentID;
		private bool _Taxable;
		private int _UpdateUserID;
		private DateTime _UpdateDateTime;
		private bool _Active;
		private int? _VoidEmployeeID;
		private int? _VoidManagerID;
		private DateTime? _VoidTimeStamp;
		private bool _IsCLXSent;
		private byte? _TransactionType;
		private int? _MembershipID;
		private int? _TaxExemptCategoryID;
		private bool _IsCentralized;

		/// <summary>
		/// Collection fields start null and are created as empty HashSets on the first get of their
		/// property.
		/// </summary>
		private ICollection<AccountCharge> _AccountCharges;
		private ICollection<AccountingEntry> _AccountingEntries;

		private Customer _Customer;
		private DrawerAssignment _DrawerAssignment;
		private Employee _Employee;


		private ICollection<RangeParty> _RangeParties;
		private ICollection<TransactionDetail> _TransactionDetails;
		private ICollection<TransactionPaymentDetail> _TransactionPaymentDetails;
		private ICollection<GlPostingTransaction> _GlPostingTransactions;
		private ICollection<FirearmTransaction> _FirearmTransactions;
		private ICollection<SalesOrder> _SalesOrders;
		private ICollection<Consignment> _Consignments;
		private Membership _Membership;
		private ICollection<Exceptions> _Exceptions;
		private TaxExemptCategory _TaxExemptCategory;
		private ICollection<ExternalTransaction> _ExternalTransactions;
		#endregion Variables

		/// <summary>
		/// Transaction Total (ProductPurchase.PriceCharged + Tax) - (ProductReturn.ReturnAmount + Tax)
		/// </summary>
		public decimal Total
		{
			get
			{
				// Sum of signed groups: purchases and outbound firearms add, returns and inbound
				// firearms subtract, each with its taxes when Taxable. Details with none of those
				// four links add RelatedInfo.TransDetInfoPriceCharged, and work order payments add
				// only their tax. Example, taxable: a purchase of 10.00 with 0.80 tax, less a
				// return of 4.00 with 0.32 tax, gives 10.80 - 4.32 = 6.48.
				decimal retval;
				try
				{
					//Add up the PriceCharged of all the transaction details with purchases for this transaction then subtract out the refunds and return
					decimal subTotal = (this.TransactionDetails
						.Where(tranDetail => tranDetail.ProductPurchase != null && tranDetail.Active))
						.Sum(tranDetail => tranDetail.ProductPurchase.PriceCharged + ((this.Taxable) ? tranDetail.ProductPurchase.ProductPurchaseTaxes.Sum(x => x.TaxAmount) : 0))

						- (this.TransactionDetails.Where(tranDetail => tranDetail.ProductReturn != null && tranDetail.Active))
						.Sum(tranDetail => tranDetail.ProductReturn.ReturnAmount + ((this.Taxable) ? tranDetail.ProductReturn.ProductReturnTaxes.Sum(prt => prt.TaxAmount) : 0))

						+ (this.TransactionDetails.Where(tranDetail => tranDetail.OutboundFirearm != null && tranDetail.Active))
						.Sum(tranDetail => tranDetail.OutboundFirearm.Price + ((this.Taxable) ? tranDetail.OutboundFirearm.OutboundFirearmTaxes.Sum(x => x.TaxAmount) : 0))

						- (this.TransactionDetails.Where(tranDetail => tranDetail.InboundFirearm != null && tranDetail.Active))
						.Sum(tranDetail => tranDetail.InboundFirearm.TransDetInfoPriceCharged + ((this.Taxable) ? tranDetail.InboundFirearm.InboundFirearmTaxes.Sum(x => x.TaxAmount) : 0))

						+ (this.TransactionDetails.Where(tranDetail => tranDetail.ProductPurchase == null && tranDetail.ProductReturn == null && tranDetail.OutboundFirearm == null && tranDetail.InboundFirearm == null && tranDetail.Active))
						.Sum(tranDetail => tranDetail.RelatedInfo.TransDetInfoPriceCharged)

						+ (this.TransactionDetails.Where(tranDetail => tranDetail.WorkOrderPayment != null && tranDetail.Active))
						.Sum(tranDetail => this.Taxable ? tranDetail.WorkOrderPayment.PaymentTaxAmount : 0);

					// Math.Round with no mode uses banker's rounding, so 6.485 becomes 6.48 and
					// 6.495 becomes 6.50. Total rounds its own sum, so it can differ from SubTotal
					// + Tax by a cent when amounts carry more than two decimals: 1.005 and 1.005
					// round to 1.00 each, while their sum stays 2.01.
					retval = Math.Round(subTotal, 2);
				}
				catch (Exception e)
				{
					// An exception from any part of the sum, such as a null RelatedInfo on an
					// unlinked detail, is logged here and the getter does not rethrow.
					LogManager.WriteException(e, "Exception Occurred:");
					// Total reports -1 on failure, while SubTotal and Change fall back to 0 and Tax rethrows.
					retval = -1M;
				}
				return retval;
			}
		}

		/// <summary>
		/// Calculate 'Tax' column
		/// Sum Transaction Details (Tax from PPT)
		/// </summary>
		public decimal Tax
		{
			get
			{
				// Starts at 0; if the sum throws, the exception is logged and rethrown.
				decimal tax = 0;
				// Uses the same signs per kind as Total but takes only the tax parts: purchase,
				// work order and outbound firearm taxes add, return and inbound firearm taxes
				// subtract. Unlinked details contribute no tax. When Taxable is false, every term
				// is 0 and the result is 0.
				try
				{
					//Add up the TaxAmount of all the transaction details with purchases for this transaction then subtract out the refunds and return
					//Check if Transaction is taxable or not. If taxable only then calculate taxes, otherwise set it to Zero.

					decimal tmpSum = (this.TransactionDetails.Where(tranDetail => tranDetail.ProductPurchase != null && tranDetail.Active))
												.Sum(tranDetail => this.Taxable == true ? tranDetail.ProductPurchase.ProductPurchaseTaxes.Sum(x => x.TaxAmount) : 0)

												+ (this.TransactionDetails.Where(tranDetail => tranDetail.WorkOrderPayment != null && tranDetail.Active))
												.Sum(tranDetail => this.Taxable ? tranDetail.WorkOrderPayment.PaymentTaxAmount : 0)

												- (this.TransactionDetails.Where(tranDetail => tranDetail.ProductReturn != null && tranDetail.Active))
												.Sum(tranDetail => this.Taxable == true ? ((decimal?)tranDetail.ProductReturn.ProductReturnTaxes.Sum(prt => prt.TaxAmount) ?? 0) : 0)

												+ (this.TransactionDetails.Where(tranDetail => tranDetail.OutboundFirearm != null && tranDetail.Active))
												.Sum(tranDetail => this.Taxable == true ? tranDetail.OutboundFirearm.OutboundFirearmTaxes.Sum(x => x.TaxAmount) : 0)

												- (this.TransactionDetails.Where(tranDetail => tranDetail.InboundFirearm != null && tranDetail.Active))
												.Sum(tranDetail => this.Taxable == true ? tranDetail.InboundFirearm.InboundFirearmTaxes.Sum(x => x.TaxAmount) : 0);

					// Rounded on its own with banker's rounding, independent of Total and
					// SubTotal.
					tax = Math.Round(tmpSum, 2);
				}
				catch (Exception o)
				{
					// Logs the exception and rethrows it.
					LogManager.WriteException(o, "Exception Occurred:");
					throw;
				}
				return tax;
			}
		}

		/// <summary>
		/// Sum of Transaction Details (Price Charged), less returns and inbound firearms
		/// </summary>
		public decimal SubTotal
		{
			get
			{
				// Returns 0 if the sum throws, since retval is reassigned only after a successful
				// sum.
				decimal retval = 0;
				// Pre-tax version of Total, with no tax terms and no work order payment amounts.
				// Example: purchase 10.00, return 4.00, outbound firearm 500.00, inbound firearm
				// 200.00 gives 10 - 4 + 500 - 200 = 306.00.
				try
				{
					//PriceCharged of all the transaction details with purchases - Amount of all the transaction details with returns
					//AND Price Charged of all the outbound firearms
					decimal subTotal = (this.TransactionDetails
						.Where(tranDetail => tranDetail.ProductPurchase != null && tranDetail.Active))
						.Sum(tranDetail => tranDetail.ProductPurchase.PriceCharged) -

						(this.TransactionDetails
						.Where(tranDetail => tranDetail.ProductReturn != null && tranDetail.Active))
						.Sum(tranDetail => tranDetail.ProductReturn.ReturnAmount) +

						(this.TransactionDetails
						.Where(tranDetail => tranDetail.OutboundFirearm != null && tranDetail.Active))
						.Sum(tranDetail => tranDetail.OutboundFirearm.Price) -

						(this.TransactionDetails.Where(tranDetail => tranDetail.InboundFirearm != null && tranDetail.Active))
						.Sum(tranDetail => tranDetail.InboundFirearm.TransDetInfoPriceCharged)

						+ (this.TransactionDetails.Where(tranDetail => tranDetail.ProductPurchase == null && tranDetail.ProductReturn == null && tranDetail.OutboundFirearm == null && tranDetail.InboundFirearm == null && tranDetail.Active))
						.Sum(tranDetail => tranDetail.RelatedInfo.TransDetInfoPriceCharged);

					// Same banker's rounding as Total and Tax.
					retval = Math.Round(subTotal, 2);
				}
				catch (Exception p)
				{
					LogManager.WriteException(p, "Exception Occurred:");
				}
				return retval;
			}
		}

		/// <summary>
		/// TransactionPaymentDetail.Change
		/// </summary>
		public decimal Change
		{
			get
			{
				// 0 when there are no active payment rows, and also after a logged exception.
				decimal retval = 0;
				try
				{
					// Only active payment rows count. This sum is not rounded, unlike the other
					// computed totals.
					retval = (this.TransactionPaymentDetails.Where(tranPaymentDetail => tranPaymentDetail.Active))
						.Sum(tranPaymentDetail => tranPaymentDetail.ChangeAmount);
				}
					
				catch (Exception e)
				{
					LogManager.WriteException(e, "Exception Occurred:");
				}
				return retval;
			}
		}

		/// <summary>
		/// Plain auto-property: it is neither computed nor persisted by any code here, and setting
		/// it raises no change notification.
		/// </summary>
		public decimal TotalSales { get; set; }

		/// <summary>
		/// The three string properties start as empty strings rather than null. Their setters raise
		/// PropertyChanged even when the new value equals the old one.
		/// </summary>
		private string _UpdateMachineName = string.Empty;
		public string UpdateMachineName
		{
			get { return _UpdateMachineName; }
			set
			{
				_UpdateMachineName = value;
				OnPropertyChanged(new PropertyChangedEventArgs("UpdateMachineName"));
			}
		}

		private string _MachineID = string.Empty;
		public string MachineID
		{
			get { return _MachineID; }
			set
			{
				_MachineID = value;
				OnPropertyChanged(new PropertyChangedEventArgs("MachineID"));
			}
		}

		private string _TransactionStatus = string.Empty;
		public string TransactionStatus
		{
			get { return _TransactionStatus; }
			set
			{
				_TransactionStatus = value;
				OnPropertyChanged(new PropertyChangedEventArgs("TransactionStatus"));
			}
		}

		/// <summary>
		/// Adds eager loads to a caller's query: payment details with their payment types, the
		/// employee, and each detail's purchase, return, outbound firearm, work order, special
		/// order, layaway and account payments with their taxes and parent records. Nothing runs
		/// here; the query executes only when the caller enumerates it. The lambda form of Include
		/// comes from System.Data.Entity.
		/// </summary>
		public static IQueryable<Transaction> AddIncludesForTransactionTotal(IQueryable<Transaction> query)
		{
			return query.Include(n => n.TransactionPaymentDetails)
					.Include(n => n.TransactionPaymentDetails.Select(tpd => tpd.PaymentType))
					.Include(n => n.Employee)
					.Include(n => n.TransactionDetails.Select(td => td.ProductPurchase))
					.Include(n => n.TransactionDetails.Select(td => td.ProductPurchase).Select(td => td.ProductPurchaseTaxes))
					.Include(n => n.TransactionDetails.Select(td => td.ProductPurchase).Select(td => td.Product))
					.Include(n => n.TransactionDetails.Select(td => td.ProductReturn))
					.Include(n => n.TransactionDetails.Select(td => td.ProductReturn).Select(td => td.ProductReturnTaxes))
					.Include(n => n.TransactionDetails.Select(td => td.ProductReturn).Select(td => td.Product))
					.Include(n => n.TransactionDetails.Select(td => td.OutboundFirearm))
					.Include(n => n.TransactionDetails.Select(td => td.OutboundFirearm).Select(td => td.OutboundFirearmTaxes))
					.Include(n => n.TransactionDetails.Select(td => td.OutboundFirearm).Select(td => td.FirearmInventory))
					.Include(n => n.TransactionDetails.Select(td => td.WorkOrderPayment))
					.Include(n => n.TransactionDetails.Select(td => td.WorkOrderPayment).Select(td => td.WorkOrder))
					.Include(n => n.TransactionDetails.Select(td => td.SpecialOrderPayment))
					.Include(n => n.TransactionDetails.Select(td => td.SpecialOrderPayment).Select(td => td.SpecialOrder))
					.Include(n => n.TransactionDetails.Select(td => td.LayawayPayment))
					.Include(n => n.TransactionDetails.Select(td => td.LayawayPayment).Select(td => td.Layaway))
					.Include(n => n.TransactionDetails.Select(td => td.AccountPayment));
		}

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Raises the event only when at least one handler is attached; with no subscribers the
		/// setters just store the value.
		/// </summary>
		private void OnPropertyChanged(PropertyChangedEventArgs e)
		{
			if (this.PropertyChanged != null)
			{
				this.PropertyChanged(this, e);
			}
		}

		public long TransactionID
		{
			get { return _TransactionID; }
			set
			{
				_TransactionID = value;
				OnPropertyChanged(new PropertyChangedEventArgs("TransactionID"));
			}
		}

		public int CompanyID
		{
			get { return _CompanyID; }
			set
			{
				_CompanyID = value;
				OnPropertyChanged(new PropertyChangedEventArgs("CompanyID"));
			}
		}

		public int StoreID
		{
			get { return _StoreID; }
			set
			{
				_StoreID = value;
				OnPropertyChanged(new PropertyChangedEventArgs("StoreID"));
			}
		}

		public DateTime TransTimeStamp
		{
			get { return _TransTimeStamp; }
			set
			{
				_TransTimeStamp = value;
				OnPropertyChanged(new PropertyChangedEventArgs("TransTimeStamp"));
			}
		}

		public int CustomerID
		{
			get { return _CustomerID; }
			set
			{
				_CustomerID = value;
				OnPropertyChanged(new PropertyChangedEventArgs("CustomerID"));
			}
		}

		public int EmployeeID
		{
			get { return _EmployeeID; }
			set
			{
				_EmployeeID = value;
				OnPropertyChanged(new PropertyChangedEventArgs("EmployeeID"));
			}
		}

		public int? DrawerAssignmentID
		{
			get { return _DrawerAssignmentID; }
			set
			{
				_DrawerAssignmentID = value;
				OnPropertyChanged(new PropertyChangedEventArgs("DrawerAssignmentID"));
			}
		}

		/// <summary>
		/// Governs every tax term in Total and Tax. Changing it notifies only "Taxable", so views
		/// bound to Total or Tax must re-read those values themselves.
		/// </summary>
		public bool Taxable
		{
			get { return _Taxable; }
			set
			{
				_Taxable = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Taxable"));
			}
		}

		public int UpdateUserID
		{
			get { return _UpdateUserID; }
			set
			{
				_UpdateUserID = value;
				OnPropertyChanged(new PropertyChangedEventArgs("UpdateUserID"));
			}
		}

		public DateTime UpdateDateTime
		{
			get { return _UpdateDateTime; }
			set
			{
				_UpdateDateTime = value;
				OnPropertyChanged(new PropertyChangedEventArgs("UpdateDateTime"));
			}
		}

		/// <summary>
		/// The totals check the Active flags of the detail and payment rows, not this flag, so an
		/// inactive transaction still reports its figures.
		/// </summary>
		public bool Active
		{
			get { return _Active; }
			set
			{
				_Active = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Active"));
			}
		}

		public int? VoidEmployeeID
		{
			get { return _VoidEmployeeID; }
			set
			{
				_VoidEmployeeID = value;
				OnPropertyChanged(new PropertyChangedEventArgs("VoidEmployeeID"));
			}
		}

		public int? VoidManagerID
		{
			get { return _VoidManagerID; }
			set
			{
				_VoidManagerID = value;
				OnPropertyChanged(new PropertyChangedEventArgs("VoidManagerID"));
			}
		}

		public DateTime? VoidTimeStamp
		{
			get { return _VoidTimeStamp; }
			set
			{
				_VoidTimeStamp = value;
				OnPropertyChanged(new PropertyChangedEventArgs("VoidTimeStamp"));
			}
		}

		public bool IsCLXSent
		{
			get { return _IsCLXSent; }
			set
			{
				_IsCLXSent = value;
				OnPropertyChanged(new PropertyChangedEventArgs("IsCLXSent"));
			}
		}

		/// <summary>
		/// Nullable byte column; the code here never reads it.
		/// </summary>
		public byte? TransactionType
		{
			get { return _TransactionType; }
			set
			{
				_TransactionType = value;
				OnPropertyChanged(new PropertyChangedEventArgs("TransactionType"));
			}
		}

		public int? MembershipID
		{
			get { return _MembershipID; }
			set
			{
				_MembershipID = value;
				OnPropertyChanged(new PropertyChangedEventArgs("MembershipID"));
			}
		}

		public int? TaxExemptCategoryID
		{
			get { return _TaxExemptCategoryID; }
			set
			{
				_TaxExemptCategoryID = value;
				OnPropertyChanged(new PropertyChangedEventArgs("TaxExemptCategoryID"));
			}
		}

		public bool IsCentralized
		{
			get { return _IsCentralized; }
			set
			{
				_IsCentralized = value;
				OnPropertyChanged(new PropertyChangedEventArgs("IsCentralized"));
			}
		}

		/// <summary>
		/// Like every collection property here, the getter never returns null. Adding to or
		/// removing from the returned set raises no notification; only assigning a new collection
		/// through the setter does.
		/// </summary>
		public virtual ICollection<AccountCharge> AccountCharges
		{
			get
			{
				if (_AccountCharges == null)
				{
					_AccountCharges = new HashSet<AccountCharge>();
				}
				return _AccountCharges;
			}
			set
			{
				_AccountCharges = value;
				OnPropertyChanged(new PropertyChangedEventArgs("AccountCharges"));
			}
		}

		public virtual ICollection<AccountingEntry> AccountingEntries
		{
			get
			{
				if (_AccountingEntries == null)
				{
					_AccountingEntries = new HashSet<AccountingEntry>();
				}
				return _AccountingEntries;
			}
			set
			{
				_AccountingEntries = value;
				OnPropertyChanged(new PropertyChangedEventArgs("AccountingEntries"));
			}
		}

		/// <summary>
		/// Reference navigations have no default and stay null unless loaded or assigned. Being
		/// virtual lets Entity Framework proxies lazy-load them.
		/// </summary>
		public virtual Customer Customer
		{
			get { return _Customer; }
			set
			{
				_Customer = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Customer"));
			}
		}

		public virtual DrawerAssignment DrawerAssignment
		{
			get { return _DrawerAssignment; }
			set
			{
				_DrawerAssignment = value;
				OnPropertyChanged(new PropertyChangedEventArgs("DrawerAssignment"));
			}
		}

		public virtual Employee Employee
		{
			get { return _Employee; }
			set
			{
				_Employee = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Employee"));
			}
		}

		public virtual ICollection<RangeParty> RangeParties
		{
			get
			{
				if (_RangeParties == null)
				{
					_RangeParties = new HashSet<RangeParty>();
				}
				return _RangeParties;
			}
			set
			{
				_RangeParties = value;
				OnPropertyChanged(new PropertyChangedEventArgs("RangeParties"));
			}
		}

		/// <summary>
		/// Source rows for Total, Tax and SubTotal. Each of those getters re-enumerates this
		/// collection several times per call.
		/// </summary>
		public virtual ICollection<TransactionDetail> TransactionDetails
		{
			get
			{
				if (_TransactionDetails == null)
				{
					_TransactionDetails = new HashSet<TransactionDetail>();
				}
				return _TransactionDetails;
			}
			set
			{
				_TransactionDetails = value;
				OnPropertyChanged(new PropertyChangedEventArgs("TransactionDetails"));
			}
		}

		/// <summary>
		/// Source rows for Change. AddIncludesForTransactionTotal loads these along with each row's
		/// PaymentType.
		/// </summary>
		public virtual ICollection<TransactionPaymentDetail> TransactionPaymentDetails
		{
			get
			{
				if (_TransactionPaymentDetails == null)
				{
					_TransactionPaymentDetails = new HashSet<TransactionPaymentDetail>();
				}
				return _TransactionPaymentDetails;
			}
			set
			{
				_TransactionPaymentDetails = value;
				OnPropertyChanged(new PropertyChangedEventArgs("TransactionPaymentDetails"));
			}
		}

		public virtual ICollection<GlPostingTransaction> GlPostingTransactions
		{
			get
			{
				if (_GlPostingTransactions == null)
				{
					_GlPostingTransactions = new HashSet<GlPostingTransaction>();
				}
				return _GlPostingTransactions;
			}
			set
			{
				_GlPostingTransactions = value;
				OnPropertyChanged(new PropertyChangedEventArgs("GlPostingTransactions"));
			}
		}

		public virtual ICollection<FirearmTransaction> FirearmTransactions
		{
			get
			{
				if (_FirearmTransactions == null)
				{
					_FirearmTransactions = new HashSet<FirearmTransaction>();
				}
				return _FirearmTransactions;
			}
			set
			{
				_FirearmTransactions = value;
				OnPropertyChanged(new PropertyChangedEventArgs("FirearmTransactions"));
			}
		}

		public virtual ICollection<SalesOrder> SalesOrders
		{
			get
			{
				if (_SalesOrders == null)
				{
					_SalesOrders = new HashSet<SalesOrder>();
				}
				return _SalesOrders;
			}
			set
			{
				_SalesOrders = value;
				OnPropertyChanged(new PropertyChangedEventArgs("SalesOrders"));
			}
		}

		public virtual ICollection<Consignment> Consignments
		{
			get
			{
				if (_Consignments == null)
				{
					_Consignments = new HashSet<Consignment>();
				}
				return _Consignments;
			}
			set
			{
				_Consignments = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Consignments"));
			}
		}

		public virtual Membership Membership
		{
			get { return _Membership; }
			set
			{
				_Membership = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Membership"));
			}
		}

		/// <summary>
		/// Exceptions here is an entity type, separate from the System.Exception caught in the
		/// computed properties.
		/// </summary>
		public virtual ICollection<Exceptions> Exceptions
		{
			get
			{
				if (_Exceptions == null)
				{
					_Exceptions = new HashSet<Exceptions>();
				}
				return _Exceptions;
			}
			set
			{
				_Exceptions = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Exceptions"));
			}
		}

		/// <summary>
		/// Not consulted by the tax sums; only the Taxable flag decides whether taxes count.
		/// </summary>
		public virtual TaxExemptCategory TaxExemptCategory
		{
			get { return _TaxExemptCategory; }
			set
			{
				_TaxExemptCategory = value;
				OnPropertyChanged(new PropertyChangedEventArgs("TaxExemptCategory"));
			}
		}

		/// <summary>
		/// Follows the same lazy empty-set pattern as the other collections, so callers can add to
		/// it without a null check.
		/// </summary>
		public virtual ICollection<ExternalTransaction> ExternalTransactions
		{
			get
			{
				if (_ExternalTransactions == null)
				{
					_ExternalTransactions = new HashSet<ExternalTransaction>();
				}
				return _ExternalTransactions;
			}
			set
			{
				_ExternalTransactions = value;
				OnPropertyChanged(new PropertyChangedEventArgs("ExternalTransactions"));
			}
		}
	}
}

/*
 * Checks and records customers' electronic waivers against a remote Smartwaiver service for the
 * current company and store. On construction the class resolves the service and hands it the
 * store's setup, which is loaded lazily through ISmartwaiverSetupBusinessService. The active
 * "Waiver" signature pad text, also loaded lazily, sets how many days back signed waivers count. A
 * found waiver is stored as a RangeWaiver row. After each remote call the code checks the
 * service's ErrorMessage, and any exception is rethrown wrapped in the CommunicationError format.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.Linq;
using Axis.Shared.Common.Helpers;
using AxisBaseBusinessService.Implementation;
using AxisBaseBusinessService.Interfaces;
using AxisBusinessService.Interfaces.SmartwaiverServices;
using AxisBusinessService.Model.Smartwaiver;
using TALLARIO.DataLayer;
using Axis.WPF.Common.Smartwaiver;
using VALSAVEX.Common.Infrastructure.Resources;

namespace AxisBusinessService.Implementation.SmartwaiverServices
{
    [Export(typeof(ISmartwaiverBusinessService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class SmartwaiverBusinessService:BusinessServiceBase,ISmartwaiverBusinessService
    {
        private SmartwaiverSetupModel _smartwaiverSetup;

        private ISmartwaiverService _smartwaiverService;
        /// <summary>
        /// Replacing the service through this setter does not call SetSetup on the new instance;
        /// only the constructor does that.
        /// </summary>
        public ISmartwaiverService SmartwaiverService
        {
            get { return _smartwaiverService; }
            set { _smartwaiverService = value; }
        }

        public SmartwaiverBusinessService()
        {
            _smartwaiverService = ServiceLocator.GetInstance<ISmartwaiverService>();
            // Reading SmartwaiverSetup here runs its lookup during construction, using CompanyId
            // and StoreId as the base class holds them at that moment. The setup passed may be
            // null if the store has none.
            _smartwaiverService.SetSetup(SmartwaiverSetup);
        }

        public bool CheckForCurrentSmartwaiver(Customer customer)
        {
            // Opens a context just for this check; the overload below saves into it.
            using (var context = new TALLARIOEntities())
            {
                return this.CheckForCurrentSmartwaiver(context, customer);
            }
        }

        /// <summary>
        /// When the caller passes its own context, the SaveChanges below also commits anything else
        /// pending in it.
        /// </summary>
        public bool CheckForCurrentSmartwaiver(TALLARIOEntities context, Customer customer)
        {
            bool result = false;
            // The remote query runs only when a setup with an API key exists, the customer's
            // waiver has expired and the offset is positive; otherwise the method returns false
            // without any remote call. A positive offset also means WaiverData is non-null, which
            // SignaturePadDataID below depends on.
            if (_isSmartwaiverActive && customer.IsSmartwaiverExpired && _isSmartwaiverAvailable)
            {
                // CreatedAfterDate reaches back by the offset: with NumberOfDaysValid 30 the
                // offset is 29, so only waivers created in the last 29 days are requested.
                var participantRequest = new SmartwaiverParticipantRequest
                {
                    LastName = customer.LastName.Trim(),
                    DateOfBirth = customer.DateOfBirth,
                    CreatedAfterDate = DateTime.Now.AddDays(-1*SmartwaiverCreatedAfterDateOffset)
                };
                try
                {

                    var participants = new ObservableCollection<SmartwaiverParticipant>(SmartwaiverService.GetParticipants(participantRequest));
                    // A non-empty ErrorMessage is treated as failure and turned into an exception
                    // here. That exception is then caught below and wrapped like any other.
                    if (!string.IsNullOrEmpty(_smartwaiverService.ErrorMessage))
                    {
                        throw new Exception(_smartwaiverService.ErrorMessage);
                    }
                    // The remote search is by last name and birth date. The first name is matched
                    // here, trimmed and case-insensitive, and the first match wins.
                    var matchedParticipant = participants.FirstOrDefault(p => p.FirstName.Trim().Equals(customer.FirstName.Trim(), StringComparison.CurrentCultureIgnoreCase));
                    if (matchedParticipant != null)
                    {
                        // DateSigned falls back to the current time when the participant has no
                        // creation date.
                        var newRangeWaiver = new RangeWaiver
                        {
                            Active = true,
                            CustomerID = customer.CustomerID,
                            DateSigned = matchedParticipant.DateCreated ?? DateTime.Now,
                            SmartwaiverID = matchedParticipant.WaiverID,
                            SignaturePadDataID = WaiverData.SignaturePadDataID
                        };
                        context.RangeWaivers.Add(newRangeWaiver);
                        HelperFunctions.SetCommonFields(newRangeWaiver);
                        context.SaveChanges();
                        result = true;
                    }
                }
                catch (Exception exception)
                {
                    
                    // Every failure in the try, including a database error from SaveChanges,
                    // surfaces as this wrapped exception carrying only the original message.
                    throw new Exception(string.Format(Axis.Shared.Common.Constants.SmartwaiverConstant.CommunicationError, exception.Message));
                }
            }
            return result;
        }

        private bool _isSmartwaiverAvailable
        {
            // NumberOfDaysValid 1 gives an offset of 0, and missing waiver data gives -1; both
            // make Smartwaiver unavailable.
            get { return SmartwaiverCreatedAfterDateOffset > 0; }
        }

        protected SmartwaiverSetupModel SmartwaiverSetup
        {
            get
            {
                // A null result is not cached, so while no setup exists each access repeats the
                // lookup, and _isSmartwaiverActive triggers it twice.
                return _smartwaiverSetup ??
                        (_smartwaiverSetup = this.ServiceLocator.GetInstance<ISmartwaiverSetupBusinessService>()
                .GetMany(new AxisCommonModel.CompanyStoreModel { CompanyId = CompanyId, StoreId = base.StoreId }).FirstOrDefault());
            }
        }

        public bool GetIsSmartWaiverActive()
        {
            return _isSmartwaiverActive;
        }

        private bool _isSmartwaiverActive {
            get
            {
                return SmartwaiverSetup!=null && !string.IsNullOrEmpty(SmartwaiverSetup.API4Key);
            }
        }

        protected int SmartwaiverCreatedAfterDateOffset {
            get
            {
                return WaiverData != null ? WaiverData.NumberOfDaysValid - 1 : -1;
            }
        }

        public SignaturePadData GetWaiverData()
        {
            return WaiverData;
        }

        protected SignaturePadData WaiverData
        {
            get
            {
                if (_waiverData == null)
                {
                    using (var context = new TALLARIOEntities())
                    {
                        // SingleOrDefault throws if more than one active Waiver text matches the
                        // company and store. The context is disposed at once, and callers only
                        // read plain values from the entity. As with the setup, a null result is
                        // looked up again on the next access.
                        _waiverData = context.SignaturePadDatas.SingleOrDefault(s => s.CompanyID == CompanyId && s.StoreID == StoreId && s.TextType == "Waiver" && s.Active);
                    }
                }
                return _waiverData;
            }
        }

        
        private SignaturePadData _waiverData;

        public void GetCurrentSmartWaiverPDF(long customerID)
        {
            using(var context = new TALLARIOEntities())
            {
                // Takes the newest active waiver linked to Smartwaiver for this customer in the
                // current store and company. Nothing is requested when no such waiver exists.
                var currentWaiver = context.RangeWaivers.Where(rw => rw.Active && rw.CustomerID == customerID
                                                                     && rw.StoreID == StoreId && rw.CompanyID == CompanyId
                                                                     && rw.SmartwaiverID != null).OrderByDescending(rw=>rw.DateSigned).FirstOrDefault();
                if(currentWaiver != null)
                {
                    try
                    {
                        // Nothing from this call is returned to the caller; only the service's
                        // ErrorMessage is checked.
                        SmartwaiverService.GetParticipantPDFByWaiverID(currentWaiver.SmartwaiverID);
                        if (!string.IsNullOrEmpty(_smartwaiverService.ErrorMessage))
                        {
                            throw new Exception(_smartwaiverService.ErrorMessage);
                        }
                    }
                    catch (Exception exception)
                    {
                        throw new Exception(string.Format(Axis.Shared.Common.Constants.SmartwaiverConstant.CommunicationError, exception.Message));
                    }
                }
            }
        }

        public ObservableCollection<SmartwaiverParticipant> GetParticipants(SmartwaiverParticipantRequest request)
        {
            ObservableCollection<SmartwaiverParticipant> participants = new ObservableCollection<SmartwaiverParticipant>();
            try
            {
                // This uses the same call-then-check-ErrorMessage pattern as
                // CheckForCurrentSmartwaiver, which the next two methods repeat.
                participants = SmartwaiverService.GetParticipants(request).ToObservableCollection();
                if (!string.IsNullOrEmpty(_smartwaiverService.ErrorMessage))
                {
                    throw new Exception(_smartwaiverService.ErrorMessage);
                }
            }
            catch (Exception exception)
            {
                throw new Exception(string.Format(Axis.Shared.Common.Constants.SmartwaiverConstant.CommunicationError, exception.Message));
            }

            return participants;
        }

        public void GetParticipantWaiver(string waiverID)
        {
            try
            {
                SmartwaiverService.GetParticipantWaiver(waiverID);
                if (!string.IsNullOrEmpty(_smartwaiverService.ErrorMessage))
                {
                    throw new Exception(_smartwaiverService.ErrorMessage);
                }

            }
            catch (Exception exception)
            {
                throw new Exception(string.Format(Axis.Shared.Common.Constants.SmartwaiverConstant.CommunicationError, exception.Message));
            }
        }

        public void GetParticipantPDFByWaiverID(string waiverID)
        {
            try
            {
                SmartwaiverService.GetParticipantPDFByWaiverID(waiverID);
                if (!string.IsNullOrEmpty(_smartwaiverService.ErrorMessage))
                {
                    throw new Exception(_smartwaiverService.ErrorMessage);
                }
            }
            catch (Exception exception)
            {
                throw new Exception(string.Format(Axis.Shared.Common.Constants.SmartwaiverConstant.CommunicationError, exception.Message));
            }
        }
        
        public bool AddNewRecordIfNoneExists(SmartwaiverParticipant selectedParticipant, Customer customer)
        {
            bool result = false;

            using (var context = new TALLARIOEntities())
            {
                // The duplicate check compares trimmed waiver ids among active rows for the same
                // customer, without a store filter. When such a row exists, the method returns
                // false and adds nothing.
                if (!context.RangeWaivers.Any(r => r.SmartwaiverID.Trim() == selectedParticipant.WaiverID.Trim() && r.CustomerID == customer.CustomerID && r.Active))
                {
                    // Unlike CheckForCurrentSmartwaiver, this works without waiver text:
                    // SignaturePadDataID stays null when WaiverData is null. Nothing is wrapped
                    // here, so database errors reach the caller unchanged.
                    RangeWaiver newRangeWaiver = new RangeWaiver
                    {
                        Active = true,
                        CustomerID = customer.CustomerID,
                        DateSigned = selectedParticipant.DateCreated ?? DateTime.Now,
                        SmartwaiverID = selectedParticipant.WaiverID,
                        SignaturePadDataID = WaiverData?.SignaturePadDataID
                    };
                    context.RangeWaivers.Add(newRangeWaiver);
                    HelperFunctions.SetCommonFields(newRangeWaiver);
                    context.SaveChanges();
                    result = true;
                }
            }

            return result;
        }
        public Waiver GetV4Waiver(string waiverId)
        {
            // Returns the service result directly, without the ErrorMessage check the other calls
            // use.
            return SmartwaiverService.GetWaiver(waiverId);
        }
    
    }
}

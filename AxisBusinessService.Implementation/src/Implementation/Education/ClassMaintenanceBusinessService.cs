/*
 * Manages educational class types, their scheduled sessions (class definitions) and the
 * reservations on those sessions for the configured company and store. Most public methods open
 * their own TALLARIOEntities context, read through the shared store-scoped query builders or a
 * tracked-entity lookup, change entities and call SaveChanges once before the context is disposed.
 * Deletes are soft: the row's Active flag is cleared and its common fields are updated. Creating a
 * class type also creates the Product sold for it. Reminder queries pick reservations by the
 * reminder template's send times, and MarkClassReservationEmailSent records a sent email so later
 * reminder queries skip that reservation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using FenveNor.Services.Core.Configuration;
using TALLARIO.DataLayer;
using TALLARIO.DataLayer.Helpers;
using Axis.Shared.Common.Enums;
using AxisBusinessService.Interfaces.CompanyStoreServices;
using AxisBusinessService.Interfaces.Education;
using AxisBusinessService.Interfaces.EmailServices;
using AxisBusinessService.Interfaces.InventoryManagement;
using AxisBusinessService.Model.Emails;
using AxisCommonModel.Education;
using VALSAVEX.Common.Infrastructure.Resources;
using Microsoft.Practices.ServiceLocation;
using System.Data.Entity;

namespace AxisBusinessService.Implementation.Education
{
	[Export(typeof (IClassMaintenanceBusinessService))]
	[PartCreationPolicy(CreationPolicy.NonShared)]
	public partial class ClassMaintenanceBusinessService : IClassMaintenanceBusinessService
	{

		#region Global ClassMaintenanceBusinessService variables 

		/// <summary>
		/// Supplies StoreId and CompanyId, which scope the list queries, the duplicate check,
		/// reminders and the store recorded on new sessions and reservation counts.
		/// </summary>
		private readonly ICompanyStoreBusinessService _companyStoreBusinesService;
		private readonly ICompanyStoreSettings _companyStoreSettings;

		private ISystemAttributeBusinessService _systemAttributeBusinessService;
		public ISystemAttributeBusinessService SystemAttributeBusinessService
		{
			get
			{
				// Resolved from the service locator on first use and then reused for this
				// instance; NonShared creation gives each import its own instance.
				return _systemAttributeBusinessService ?? (_systemAttributeBusinessService = ServiceLocator.Current.GetInstance<ISystemAttributeBusinessService>());
			}
		}

		#endregion

		#region Public Methods

		[ImportingConstructor]
		public ClassMaintenanceBusinessService(ICompanyStoreBusinessService companyStoreBusinesService, ICompanyStoreSettings companyStoreSettings)
		{
			_companyStoreSettings = companyStoreSettings;
			_companyStoreBusinesService = companyStoreBusinesService;
		}

		/// <summary>
		/// Only active types, sorted by name; ToList runs the query before the context is disposed.
		/// </summary>
		public IEnumerable<ClassTypeModel> GetClassTypes()
		{
			using (var context = new TALLARIOEntities())
			{
				var query = QueryClassTypeModels(context, true)
					.OrderBy(x => x.ClassType);

				return query.ToList();
			}
		}

		public ClassTypeModel GetClassTypeModel(long classTypeID)
		{
			using (var context = new TALLARIOEntities())
			{
				// Uses activeOnly false, so inactive types of this store are found as well;
				// returns null for an unknown id or a type from another store.
				return QueryClassTypeModels(context)
					.FirstOrDefault(x => x.ClassTypeID == classTypeID);
			}
		}

		/// <summary>
		/// CanDelete is false when any active session at or after now has an active reservation
		/// that is either purchased or came from another store. Example: one future session whose
		/// only active reservation is unpaid and from this store gives CanDelete true; buying that
		/// reservation flips it to false. The "UNDEFINED" type is never returned.
		/// </summary>
		private IQueryable<ClassTypeModel> QueryClassTypeModels(TALLARIOEntities context, bool activeOnly = false)
		{
			var query = context.RangeClassTypes
							   .Where(x => (!activeOnly || x.Active) &&
										   x.ClassType != "UNDEFINED" &&
										   x.OriginatingStoreId == _companyStoreSettings.StoreId)
							   .Select(x => new ClassTypeModel
							   {
								   ClassTypeID = x.RangeClassTypeID,
								   ClassType = x.ClassType,
								   OriginatingStoreId = x.OriginatingStoreId,
								   CanDelete = !x.RangeClassDefinitions.Any(session => session.Active &&
																					   session.ClassDateTime >=
																					   DateTime.Now &&
																					   session.RangeClassReservations.Any(
																						   res =>
																							   res.Active &&
																							   (res.ProductPurchaseID != null ||
																								res.OriginatingStoreId != _companyStoreSettings.StoreId)))
							   });
			return query;
		}

		/// <summary>
		/// Upsert: an id that matches no row, such as a new model's id, creates the type and its
		/// Product; otherwise the type and its product descriptions are renamed.
		/// </summary>
		public int UpdateClassType(ClassTypeModel classTypeModel)
		{
			using (var context = new TALLARIOEntities())
			{
				var classType = GetClassType(context, classTypeModel.ClassTypeID);

				if (classType == null)
				{
					classType = CreateClassType(context, classTypeModel);
					CreateClassTypeProduct(context, classType);
				}
				else
				{
					UpdateClassType(classType, classTypeModel);
					UpdateClassTypeProduct(context, classType, classTypeModel);
				}

				context.SaveChanges();
				// For a new type the key is assigned by SaveChanges, so it is read only after
				// saving.
				return classType.RangeClassTypeID;
			}
		}

		/// <summary>
		/// An unknown id is a no-op. Every session of the type is soft-deleted along with it in the
		/// same SaveChanges; the sessions' reservations are not changed.
		/// </summary>
		public void DeleteClassType(long classTypeID)
		{
			using (var context = new TALLARIOEntities())
			{
				var classType = GetClassType(context, classTypeID);
				if (classType == null)
				{
					return;
				}

				foreach (var classDefinition in classType.RangeClassDefinitions)
				{
					DeleteClassDefinition(classDefinition);
				}

				classType.Active = false;
				classType.UpdateCommonFields();

				context.SaveChanges();
			}
		}

		public RangeClassType GetClassType(long classTypeID)
		{
			using (var context = new TALLARIOEntities())
			{
				// The product and its three attribute navigations are eager-loaded because the
				// context is disposed before the caller reads them. No store or Active filter is
				// applied.
				return context.RangeClassTypes
					.Include(x => x.Product)
					.Include(x => x.Product.DepartmentAttribute)
					.Include(x => x.Product.ItemAttribute)
					.Include(x => x.Product.ManufacturerAttribute)
					.FirstOrDefault(x => x.RangeClassTypeID == classTypeID);
			}
		}

		private RangeClassType GetClassType(TALLARIOEntities context, long classTypeID)
		{
			// Returns an entity tracked by the given context, so changes to it are saved by that
			// context; no store filter.
			return context.RangeClassTypes.FirstOrDefault(classType => classType.RangeClassTypeID == classTypeID);
		}

		private void UpdateClassType(RangeClassType classType, ClassTypeModel classTypeModel)
		{
			classType.ClassType = classTypeModel.ClassType;
		}

		private RangeClassType CreateClassType(TALLARIOEntities context, ClassTypeModel model)
		{
			var entity = new RangeClassType();
			UpdateClassType(entity, model);

			// OriginatingStoreId below is copied from the StoreID this call leaves on the entity,
			// so the order matters.
			HelperFunctions.SetCommonFields(entity);

			// set originating store ID to store ID
			entity.OriginatingStoreId = entity.StoreID;

			context.RangeClassTypes.Add(entity);

			return entity;
		}

		private void UpdateClassTypeProduct(TALLARIOEntities context, RangeClassType classType,
			ClassTypeModel classTypeModel)
		{
			//get the product associated with the class type
			var entity = context.Products.FirstOrDefault(x => x.ProductID == classType.Product.ProductID);
			if (entity != null)
			{
				// Descriptions are cut to 80 characters and short descriptions to 32; a
				// 100-character name becomes 80 and 32 characters. Null or blank names are copied
				// unchanged.
				entity.ProductDescription = (!string.IsNullOrWhiteSpace(classTypeModel.ClassType) &&
											 classTypeModel.ClassType.Length > 80)
					? classTypeModel.ClassType.Substring(0, 80)
					: classTypeModel.ClassType;
				entity.ShortDescription = (!string.IsNullOrWhiteSpace(classTypeModel.ClassType) &&
										  classTypeModel.ClassType.Length > 32)
					? classTypeModel.ClassType.Substring(0, 32)
					: classTypeModel.ClassType;
				entity.UpdateCommonFields();
			}
		}

		private void CreateClassTypeProduct(TALLARIOEntities context, RangeClassType classType)
		{
			// Same 80/32 truncation as UpdateClassTypeProduct, so new and renamed types give
			// matching product text.
			var upc = HelperFunctions.GetNextAvailableMembershipProductUPC(context, _companyStoreSettings.CompanyId,
				_companyStoreSettings.StoreId);
			var description = (!string.IsNullOrWhiteSpace(classType.ClassType) && classType.ClassType.Length > 80)
				? classType.ClassType.Substring(0, 80)
				: classType.ClassType;
			var shortDesc = (!string.IsNullOrWhiteSpace(classType.ClassType) && classType.ClassType.Length > 32)
				? classType.ClassType.Substring(0, 32)
				: classType.ClassType;

			var productEntity = new Product
			{
				ProductUPC = upc,
				ProductDescription = description,
				ShortDescription = shortDesc,
				Active = true,
			};

			productEntity.SetCommonFields();
			productEntity.OriginatingStoreId = productEntity.StoreID;

			// The three calls give every class product the same manufacturer, item and department
			// attributes.
			SystemAttributeBusinessService.UpdateProduct(context, productEntity, AxisConstantLibrary.ProductAttributeName.MANUFACTURER, "STORE");
			SystemAttributeBusinessService.UpdateProduct(context, productEntity, AxisConstantLibrary.ProductAttributeName.ITEM, "EDUCATIONAL CLASS");
			SystemAttributeBusinessService.UpdateProduct(context, productEntity, AxisConstantLibrary.ProductAttributeName.DEPARTMENT, "EDUCATIONAL CLASSES");

			// Attaching the product to the tracked type makes SaveChanges insert both together.
			classType.Product = productEntity;
		}

		public ClassDetailsModel GetClassDetailsModel(int classID)
		{
			using (var context = new TALLARIOEntities())
			{
				// Only active sessions owned by this store are found; otherwise null.
				return GetClassDetailsModels(context)
					.FirstOrDefault(x => x.ClassDefinitionID == classID);
			}
		}

		public RangeClassDefinition GetClassDefinition(int classID)
		{
			using (var context = new TALLARIOEntities())
			{
				// Not filtered by Active or store; the class type is eager-loaded for use after
				// the context is disposed.
				return context.RangeClassDefinitions
					.Include(x => x.RangeClassType)
					.FirstOrDefault(x => x.RangeClassDefinitionID == classID);
			}
		}

		private IQueryable<ClassDetailsModel> GetClassDetailsModels(TALLARIOEntities context)
		{
			// Participants uses the same rule as CanDelete: active reservations that are purchased
			// or from another store. Example: three active reservations, one purchased, one from
			// another store and one unpaid local one, count as 2.
			var query = context.RangeClassDefinitions
							   .Where(x => x.Active && x.OriginatingStoreId == _companyStoreSettings.StoreId)
							   .Select(x => new ClassDetailsModel
							   {
								   ClassDefinitionID = x.RangeClassDefinitionID,
								   Active = x.Active,
								   ClassTitle = x.ClassTitle,
								   ClassDescription = x.ClassDescription,
								   ClassCost = x.ClassCost,
								   ClassDateTime = x.ClassDateTime,
								   ClassAddress = x.ClassLocAddress,
								   ClassCity = x.ClassLocCity,
								   ClassState = x.ClassLocState,
								   ClassZip = x.ClassLocZip,
								   ContactName = x.ContactName,
								   ContactPhone = x.ContactPhone,
								   Participants =
										x.RangeClassReservations.Count(res => res.Active &&
																			  (res.ProductPurchaseID != null ||
																			   res.OriginatingStoreId != _companyStoreSettings.StoreId)),
								   MaxParticipants = x.MaxParticipants,
								   LastRegistrationDateTime = x.LastReservation,
								   ClassTypeID = x.RangeClassType.RangeClassTypeID,
								   ClassTypeTitle = x.RangeClassType.ClassType
							   });
			return query;
		}

		private RangeClassDefinition GetClassDetails(TALLARIOEntities context, long classDetailsID)
		{
			return context.RangeClassDefinitions
								.FirstOrDefault(x => x.RangeClassDefinitionID == classDetailsID);
		}

		public IEnumerable<ClassDetailsModel> GetClassDetails(bool showHistorical)
		{
			using (var context = new TALLARIOEntities())
			{
				// With showHistorical false only sessions at or after now are kept; results are
				// ordered by start time.
				var query = GetClassDetailsModels(context)
					.Where(x => showHistorical || x.ClassDateTime >= DateTime.Now)
					.OrderBy(x => x.ClassDateTime);

				return query.ToList();
			}
		}

		private RangeClassDefinition CreateClassDetails(TALLARIOEntities context)
		{
			// LastReservation and LastReservationEnd default to midnight 44 days after today.
			// UpdateClassDetails overwrites LastReservation, while LastReservationStart and
			// LastReservationEnd keep these defaults.
			var entity = new RangeClassDefinition
			{
				LastReservation = DateTime.Now.Date.AddDays(44),
				LastReservationStart = DateTime.Now,
				LastReservationEnd = DateTime.Now.Date.AddDays(44),
				OriginatingStoreId = _companyStoreSettings.StoreId,
			};
			HelperFunctions.SetCommonFields(entity);

			context.RangeClassDefinitions.Add(entity);
			return entity;
		}

		public int UpdateClassDetails(ClassDetailsModel model)
		{
			using (var context = new TALLARIOEntities())
			{
				// An id that matches no row creates a new session owned by this store.
				var classDetails = GetClassDetails(context, model.ClassDefinitionID) ?? CreateClassDetails(context);
				// If the type id is unknown the navigation is set to null, while
				// UpdateClassDetails still copies the model's ClassTypeID into the foreign key.
				var classType = GetClassType(context, model.ClassTypeID);

				classDetails.RangeClassType = classType;

				UpdateClassDetails(classDetails, model);
				context.SaveChanges();
				return classDetails.RangeClassDefinitionID;
			}
		}

		/// <summary>
		/// Copies the editable fields only; Active and the LastReservationStart/End window are left
		/// as they are.
		/// </summary>
		private void UpdateClassDetails(RangeClassDefinition entity, ClassDetailsModel model)
		{
			entity.ClassTitle = model.ClassTitle;
			entity.ClassDescription = model.ClassDescription;
			entity.ClassCost = model.ClassCost;

			entity.ClassDateTime = model.ClassDateTime;

			entity.ClassLocAddress = model.ClassAddress;
			entity.ClassLocCity = model.ClassCity;
			entity.ClassLocState = model.ClassState;
			entity.ClassLocZip = model.ClassZip;
			entity.ContactName = model.ContactName;
			entity.ContactPhone = model.ContactPhone;

			entity.MaxParticipants = model.MaxParticipants;
			entity.LastReservation = model.LastRegistrationDateTime;

			entity.RangeClassTypeID = model.ClassTypeID;
		}

		public void DeleteClassDetails(long classDetailsID)
		{
			using (var context = new TALLARIOEntities())
			{
				// First throws for an unknown id, unlike DeleteClassType, which ignores one.
				var classDefinition = context.RangeClassDefinitions.First(rcd => rcd.RangeClassDefinitionID == classDetailsID);
				DeleteClassDefinition(classDefinition);
				context.SaveChanges();
			}
		}

		/// <summary>
		/// Delete a class definition
		/// </summary>
		/// <param name="classDefinition">Class definition entity</param>
		private void DeleteClassDefinition(RangeClassDefinition classDefinition)
		{
			// Only marks the entity; the caller's SaveChanges persists it.
			classDefinition.Active = false;
			classDefinition.UpdateCommonFields();
		}

		/// <summary>
		/// The session must be active and owned by this store, because GetClassDetailsModel returns
		/// null otherwise and its fields are read directly. Each of the three reads uses its own
		/// context.
		/// </summary>
		public ClassRosterReportModel GetClassRosterPrintInfo(int classDetailID)
		{
			var companyAddress = _companyStoreBusinesService.GetCompanyStoreAddress();
			var classDetails = GetClassDetailsModel(classDetailID);
			var classRoster = GetClassRoster(classDetailID);

			var model = new ClassRosterReportModel
			{
				CompanyAddress = companyAddress,
				ClassTitle = classDetails.ClassTitle,
				ClassDescription = classDetails.ClassDescription,
				ClassCost = classDetails.ClassCost,
				ClassDateTime = classDetails.ClassDateTime,
				ClassAddress = classDetails.ClassAddress,
				ClassCity = classDetails.ClassCity,
				ClassState = classDetails.ClassState,
				ClassZip = classDetails.ClassZip,
				ContactName = classDetails.ContactName,
				ContactPhone = classDetails.ContactPhone,
				ClassRoster = classRoster,
			};

			return model;
		}

		/// <summary>
		/// The active reservations of a class session, with each student's contact details and
		/// what was paid for the reservation.
		/// </summary>
		private IList<ClassRosterModel> GetClassRoster(int classDetailID)
		{
			using (var context = new TALLARIOEntities())
			{
				// The roster lists every active reservation, paid or not, so it can hold more
				// names than the Participants count. ToList loads the data before the projection,
				// which uses null-conditional operators and runs in memory.
				return context.RangeClassReservations
					.Include(r => r.Customer.CustomerXAddresses.Select(x => x.Address))
					.Include(r => r.Customer.CustomerXPhones.Select(x => x.Phone))
					.Include(r => r.Customer.CustomerXEmails.Select(x => x.Email))
					.Include(r => r.ProductPurchase)
					.Where(r => r.Active && r.RangeClassDefinitionID == classDetailID)
					.ToList()
					.Select(r =>
					{
						// Sorting by the preferred flag descending puts a preferred active record
						// first; a customer with no active record gets null fields.
						var address = r.Customer.CustomerXAddresses.Select(x => x.Address).Where(a => a.Active).OrderByDescending(a => a.AddressPreferred).FirstOrDefault();
						var phone = r.Customer.CustomerXPhones.Select(x => x.Phone).Where(p => p.Active).OrderByDescending(p => p.PhonePreferred).FirstOrDefault();
						var email = r.Customer.CustomerXEmails.Select(x => x.Email).Where(e => e.Active).OrderByDescending(e => e.EmailPreferred).FirstOrDefault();
						return new ClassRosterModel
						{
							CustomerID = r.CustomerID,
							RangeClassReservationID = r.RangeClassReservationID,
							RangeClassDefinitionID = r.RangeClassDefinitionID,
							OriginatingStoreId = r.OriginatingStoreId,
							CheckedInTime = r.StudentCheckedInTime,
							LastName = r.Customer.LastName,
							FirstName = r.Customer.FirstName,
							Address = address?.Address1,
							City = address?.AddressCity,
							State = address?.AddressState,
							Zip = address?.AddressZip,
							Phone = phone?.PhoneNumber,
							Email = email?.EmailAddr,
							DOB = r.Customer.DateOfBirth,
							Gender = r.Customer.Gender,
							AmountPaid = r.ProductPurchase != null ? r.ProductPurchase.PriceCharged : 0
						};
					})
					.OrderBy(m => m.LastName)
					.ThenBy(m => m.FirstName)
					.ToList();
			}
		}


		public RangeClassReservation GetClassReservation(int classReservationID)
		{
			using (var context = new TALLARIOEntities())
			{
				// Session and customer are eager-loaded because the context is disposed before the
				// caller uses them.
				return context.RangeClassReservations
								   .Include(x => x.RangeClassDefinition)
								   .Include(x => x.Customer)
								   .FirstOrDefault(x => x.RangeClassReservationID == classReservationID);
			}
		}

		private RangeClassReservation GetClassReservation(TALLARIOEntities context, int classReservationID)
		{
			return context.RangeClassReservations
			                    .FirstOrDefault(x => x.RangeClassReservationID == classReservationID);
		}

		public void DeleteClassRoster(ClassRosterModel classRoster)
		{
			using (var context = new TALLARIOEntities())
			{
				// An unknown reservation is a no-op; otherwise a soft delete.
				var entity = context.RangeClassReservations.FirstOrDefault(rcr => rcr.RangeClassReservationID == classRoster.RangeClassReservationID);

				// set the roster item as inactive
				if (entity != null)
				{
					entity.Active = false;
					entity.UpdateCommonFields();
					context.SaveChanges();
				}
			}
		}

		/// <summary>
		/// Returns false when the reservation is missing or its check-in state would not change;
		/// only a real change is saved.
		/// </summary>
		public bool UpdateClassRoster(ClassRosterModel model)
		{
			using (var context = new TALLARIOEntities())
			{
				var classRoster = GetClassReservation(context, model.RangeClassReservationID);

				if (classRoster == null)
				{
					return false;
				}

				if (UpdateClassRoster(classRoster, model))
				{
					context.SaveChanges();
					return true;
				}
			}
			return false;
		}

		public void MoveClassRoster(ClassRosterModel roster, int classDefinitionID)
		{
			using (var context = new TALLARIOEntities())
			{
				var classDef = GetClassDetails(context, classDefinitionID);
				// The reservation must exist, since it is read without a null check. Nothing is
				// saved when the target session is unknown or is already the reservation's
				// session.
				var classReservation = GetClassReservation(context, roster.RangeClassReservationID);

				if (classDef != null &&
					classReservation.RangeClassDefinitionID != classDef.RangeClassDefinitionID)
				{
					classReservation.RangeClassDefinition = classDef;
					classReservation.UpdateCommonFields();
					context.SaveChanges();
				}
			}
		}

		private bool UpdateClassRoster(RangeClassReservation classRoster, ClassRosterModel model)
		{
			// Only a change between checked in and not checked in is applied: null to a time
			// checks in, a time to null clears it. A stored check-in time replaced by another
			// time, or null with null, returns false.
			if ((classRoster.StudentCheckedInTime.HasValue && model.CheckedInTime.HasValue) ||
				(!classRoster.StudentCheckedInTime.HasValue && !model.CheckedInTime.HasValue))
			{
				return false;
			}

			classRoster.StudentCheckedInTime = model.CheckedInTime;

			return true;
		}

		public bool IsClassTypeDuplicate(ClassTypeModel classTypeModel)
		{
			using (var context = new TALLARIOEntities())
			{
				return IsClassTypeDuplicate(classTypeModel, context);
			}
		}

		private bool IsClassTypeDuplicate(ClassTypeModel classTypeModel, TALLARIOEntities context)
		{
			// Names match after trimming and lowercasing, so " Pistol " clashes with "pistol".
			// Only active types of this store and company count, and the model's own id is
			// excluded so saving a type under its current name is not a duplicate. This filters on
			// StoreID, not OriginatingStoreId.
			return context.RangeClassTypes.Any(rct => rct.StoreID == _companyStoreSettings.StoreId &&
													  rct.CompanyID == _companyStoreSettings.CompanyId &&
													  rct.Active &&
													  rct.RangeClassTypeID != classTypeModel.ClassTypeID &&
													  rct.ClassType.Trim().ToLower() == classTypeModel.ClassType.Trim().ToLower());
		}

		public ClassReservationReminderEmailModel GetClassReservationRemindersForEmail(int key)
		{
			using (var context = new TALLARIOEntities())
			{
				// Runs the whole reminder query and then picks the reservation whose id equals
				// key.
				return QueryClassReservationReminders(context).FirstOrDefault(model => model.RangeClassReservationID == key);
			}
		}

		public IEnumerable<ClassReservationReminderEmailModel> GetClassReservationReminders()
		{
			using (var context = new TALLARIOEntities())
			{
                return QueryClassReservationReminders(context)
                    .ToList();
			}
		}

		/// <summary>
		/// The active reservations not reminded yet whose class starts within one of the reminder
		/// template's send times from now.
		/// </summary>
		private IEnumerable<ClassReservationReminderEmailModel> QueryClassReservationReminders(TALLARIOEntities context)
		{
			// The template's send times decide which reservations are due; with no time spans
			// nothing qualifies.
			var timeSpans = ServiceLocator.Current.GetInstance<IEmailTemplateBusinessService>()
				.GetTimeSpans(context, ReservedEmailTemplateID.ClassReservationReminder).ToList();
			var companyId = _companyStoreSettings.CompanyId;
			var storeId = _companyStoreSettings.StoreId;
			// Captured once so the database filter and the in-memory window compare against the
			// same instant.
			var now = DateTime.Now;
			var companyName = context.Companies.Where(c => c.CompanyID == companyId).Select(c => c.CompanyName).FirstOrDefault();

			// EmailSentID null keeps each reservation to a single reminder; StoreID, not
			// OriginatingStoreId, picks this store's reservations.
			return context.RangeClassReservations
				.Include(r => r.RangeClassDefinition)
				.Include(r => r.Customer.CustomerXEmails.Select(x => x.Email))
				.Where(r => r.Active && r.EmailSentID == null && r.StoreID == storeId
							&& r.RangeClassDefinition.Active && r.RangeClassDefinition.ClassDateTime >= now)
				.ToList()
				.Where(r => timeSpans.Any(ts => (r.RangeClassDefinition.ClassDateTime - now).TotalMinutes <= ts.TotalMinutes))
				.Select(r => new ClassReservationReminderEmailModel
				{
					CompanyName = companyName,
					CustomerFirstName = r.Customer.FirstName,
					CustomerLastName = r.Customer.LastName,
					ClassTitle = r.RangeClassDefinition.ClassTitle,
					ClassDescription = r.RangeClassDefinition.ClassDescription,
					ClassDate = r.RangeClassDefinition.ClassDateTime.Date,
					ClassTime = r.RangeClassDefinition.ClassDateTime,
					ContactName = r.RangeClassDefinition.ContactName,
					ContactPhone = r.RangeClassDefinition.ContactPhone,
					RangeClassReservationID = r.RangeClassReservationID,
					CustomerID = r.CustomerID,
					PreferredEmail = r.Customer.PreferredEmail?.EmailAddr
				})
				.ToList();
		}

		public void MarkClassReservationEmailSent(int? emailSentID, int rangeClassReservationID)
		{
            // A null id means no email was recorded, so nothing is changed; otherwise First throws
            // for an unknown reservation.
            if (!emailSentID.HasValue) return;

			using (var context = new TALLARIOEntities())
			{
				var entity = context.RangeClassReservations.First(x => x.RangeClassReservationID == rangeClassReservationID);
				// A set EmailSentID excludes the reservation from later reminder queries.
				entity.EmailSentID = emailSentID;
				context.SaveChanges();
			}
		}

		public bool IsClassFull(int classDefinitionId)
		{
			// Requires an active session of this store, since a null model is read directly. Only
			// purchased or other-store reservations count, so 10 of a maximum 10 is full while
			// unpaid local reservations leave room.
			var model = GetClassDetailsModel(classDefinitionId);
			return model.Participants >= model.MaxParticipants;
		}

		#endregion
	}
}

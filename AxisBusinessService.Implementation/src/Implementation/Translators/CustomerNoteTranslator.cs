/*
 * Maps customer notes between the TALLARIO.DataLayer.CustomerNote entity and CustomerNoteModel.
 * ToNewEntity goes through UpdateEntity, and UpdateEntity finishes with UpdateCommonFields. A null
 * source gives null, except in UpdateEntity, which returns the entity as it was.
 */
using TALLARIO.DataLayer;
using AxisBusinessService.Model.CustomerNote;
using AxisBusinessService.Model.DataModels; 
using VALSAVEX.Common.Infrastructure.Resources;

namespace AxisBusinessService.Implementation.Translators
{
	// AxisBusinessService.Implementation.CustomerNote is a namespace, so the entity is named here.
	using CustomerNote = TALLARIO.DataLayer.CustomerNote;

	public static class CustomerNoteTranslator
	{

		public static TALLARIO.DataLayer.CustomerNote ToNewEntity(this CustomerNoteModel model)
		{
			return model != null ? new TALLARIO.DataLayer.CustomerNote().UpdateEntity(model) : null;
		}

		public static CustomerNoteModel ToModel(this CustomerNote entity)
		{
			if (entity == null) return null;
			// NoteType is cast from the stored number through int to CustomerNoteTypeEnum. A note
			// with no Employee gets an empty EmployeeModel rather than null.
			return new CustomerNoteModel
			{
				CustomerNoteId = entity.CustomerNoteID,
				CustomerId = entity.CustomerID,
				NoteType = (Axis.Shared.Common.Enums.CustomerNoteTypeEnum)(int)entity.NoteType,
				DateCreated = entity.DateCreated,
				ExpirationDate = entity.ExpirationDate,
				Note = entity.Note,
				Employee = (entity.Employee == null)? new EmployeeModel() : entity.Employee.ConvertToModel(entity.Employee)
			};
		}

		public static CustomerNote UpdateEntity(this CustomerNote entity, CustomerNoteModel model)
		{
			if (model == null) return entity;

			// CustomerNoteID is not copied, so updating an entity never changes its key.
			entity.CustomerID = model.CustomerId;
			// The enum is cast back to short for storage. This mirrors the int cast in ToModel.
			entity.NoteType = (short)model.NoteType;
			entity.DateCreated = model.DateCreated;
			entity.ExpirationDate = model.ExpirationDate;
			entity.Note = model.Note;

			// UpdateCommonFields runs after the note fields are copied, and only when a model was
			// supplied.
			entity.UpdateCommonFields();

			return entity;
		}
	}
}

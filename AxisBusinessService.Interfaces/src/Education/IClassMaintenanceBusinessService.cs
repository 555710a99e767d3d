/*
 * Declares maintenance of education classes at three levels (class types, class details or
 * definitions, and reservation rosters), plus the reminder e-mails for reservations. Several reads
 * come in two forms: a UI model and a data layer entity such as RangeClassType,
 * RangeClassDefinition or RangeClassReservation.
 */
using System.Collections.Generic;
using AxisBusinessService.Interfaces.InventoryManagement;
using AxisBusinessService.Model.Emails;
using AxisCommonModel.Education;
using TALLARIO.DataLayer;

namespace AxisBusinessService.Interfaces.Education
{
    /// <summary>
    /// The education classes: types, sessions and reservations.
    /// </summary>
    public interface IClassMaintenanceBusinessService
    {
        /// <summary>
        /// The class reservations due a reminder by the reminder template's schedule.
        /// </summary>
        IEnumerable<ClassReservationReminderEmailModel> GetClassReservationReminders();

        /// <summary>
        /// Looks up one reminder by an int key, the same key type that
        /// IClassReservationReminderEmail sends by.
        /// </summary>
        ClassReservationReminderEmailModel GetClassReservationRemindersForEmail(int key);

        /// <summary>
        /// The e-mail sent id is nullable, so callers may pass none when they mark the reservation.
        /// </summary>
        void MarkClassReservationEmailSent(int? emailSentID, int rangeClassReservationID);

        ISystemAttributeBusinessService SystemAttributeBusinessService { get; }

        IEnumerable<ClassTypeModel> GetClassTypes();

        ClassTypeModel GetClassTypeModel(long classTypeID);

        int UpdateClassType(ClassTypeModel classTypeModel);

        void DeleteClassType(long classTypeID);

        RangeClassType GetClassType(long classTypeID);

        ClassDetailsModel GetClassDetailsModel(int classID);

        RangeClassDefinition GetClassDefinition(int classID);

        IEnumerable<ClassDetailsModel> GetClassDetails(bool showHistorical);

        int UpdateClassDetails(ClassDetailsModel model);

        void DeleteClassDetails(long classDetailsID);

        ClassRosterReportModel GetClassRosterPrintInfo(int classDetailID);

        RangeClassReservation GetClassReservation(int classReservationID);

        void DeleteClassRoster(ClassRosterModel classRoster);

        bool UpdateClassRoster(ClassRosterModel model);

        /// <summary>
        /// Moves a roster entry to another class, identified by its class definition id.
        /// </summary>
        void MoveClassRoster(ClassRosterModel roster, int classDefinitionID);

        bool IsClassTypeDuplicate(ClassTypeModel classTypeModel);

        /// <summary>
        /// Capacity is checked per class definition id.
        /// </summary>
        bool IsClassFull(int classDefinitionId);
    }
}

/*
 * Links one customer to one class definition by Guids, with an optional check-in time.
 */
using System;

namespace UIModels.DataSync
{
   public class ClassReservationMessageRequest
   {
       public Guid ClassReservationID { get; set; }
       public Guid ClassDefinitionID { get; set; }
       public Guid CustomerID { get; set; }
       public int? OriginatingStoreID { get; set; }
       /// <summary>
       /// Null means the student has not been checked in.
       /// </summary>
       public DateTime? StudentCheckedInTime { get; set; }
       public bool Active { get; set; }
   }
}

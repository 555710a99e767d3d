/*
 * Inserts or updates one serial-track row through the base unit of work and returns its
 * SerialTrackID.
 */
using System;
using AxisBaseBusinessService.Implementation;
using AxisBusinessService.Interfaces.FirearmServices;
using AxisBusinessService.Model.DataModels;
using System.ComponentModel.Composition;
using TALLARIO.DataLayer;
using VALSAVEX.Common.Infrastructure.Resources;

namespace AxisBusinessService.Implementation.FirearmServices
{
    [Export(typeof(ISaveSerialTrackBusinessService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class SaveSerialTrackBusinessService : BusinessServiceBase, ISaveSerialTrackBusinessService
    {

        public long SaveSerialTrack(SerialTrackModel serialTrack)
        {
            using (ServiceDataAccessHandle)
            {
                TALLARIO.DataLayer.SerialTrack serialTrackDALModel;
                if (serialTrack.IsUpdate)
                {
                    serialTrackDALModel = DataServiceUnitOfWork.DataAccessService.GetById<TALLARIO.DataLayer.SerialTrack>(serialTrack.Id);
                    // Only a changed serial number updates the common fields; the Active flag
                    // below is written either way.
                    if (serialTrackDALModel.SerialNumber != serialTrack.SerialNumber)
                    {
                        serialTrackDALModel.SerialNumber = serialTrack.SerialNumber;
                        serialTrackDALModel.UpdateCommonFields();
                    }
                }
                else
                {
                    // DateIn is stamped on the incoming model before conversion, so the caller's
                    // object is changed too.
                    serialTrack.DateIn = DateTime.Now;
                    serialTrackDALModel = TALLARIO.DataLayer.SerialTrack.ConvertToEntity(serialTrack);
                    serialTrackDALModel.SetCommonFields();
                    DataServiceUnitOfWork.DataAccessService.Add(serialTrackDALModel);
                }
                // Applied after both branches, so an update with the same serial number can still
                // activate or deactivate the row.
                serialTrackDALModel.Active = serialTrack.Active;
                SaveChanges();
                // Read after SaveChanges, so a new row returns its stored key.
                return serialTrackDALModel.SerialTrackID;
            }
        }
    }
}

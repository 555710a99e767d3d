/*
 * Converts NICS E-Check log rows between entity and model. The entity stores the request type and
 * result as short codes, while the model holds them as enums. ToModel casts the codes back through
 * the two private ToEnum overloads. ToNewEntity routes through UpdateEntity, so new rows get the
 * same copy and common-field refresh.
 */
using TALLARIO.DataLayer;
using AxisBusinessService.Model.Firearms;
using VALSAVEX.Common.Infrastructure.Resources;
using Axis.Shared.Common.Enums;

namespace AxisBusinessService.Implementation.Translators
{
    public static class NicsECheckLogTranslator
    {
        public static NicsECheckLog ToNewEntity(this NicsECheckLogModel model)
        {
            if (model == null)
                return null;

            return new NicsECheckLog().UpdateEntity(model);
        }

        public static NicsECheckLogModel ToModel(this NicsECheckLog entity)
        {
            if (entity == null)
                return null;
             
            // The ToEnum overload is picked by type. RequestType, a short, gives the request-type
            // enum. Result, a short?, gives the nullable result enum.
            var model = new NicsECheckLogModel
            {
                NicsECheckLogID = entity.NicsECheckLogID,
                RequestType = entity.RequestType.ToEnum(),
                Response = entity.Response,
                NtN = entity.NtN,
                SubmittedBy = entity.SubmittedBy,
                DateSubmitted = entity.DateSubmitted,
                Result = entity.Result.ToEnum(),
                E4473ID = entity.E4473ID,
                Request = entity.Request,
                IsTest = entity.IsTest
            };
            return model;
        }

        public static NicsECheckLog UpdateEntity(this NicsECheckLog entity, NicsECheckLogModel model)
        {
            if (model == null)
                return entity;

            // The stored code is the enum's underlying number; for example, a member with value 2
            // is stored as 2.
            entity.RequestType = (short)model.RequestType;
            entity.Response = model.Response;
            entity.NtN = model.NtN;
            entity.SubmittedBy = model.SubmittedBy;
            entity.DateSubmitted = model.DateSubmitted;
            // The nullable cast keeps a missing result as null rather than turning it into zero.
            entity.Result = (short?)model.Result;
            // The log ID is not copied, so an existing row keeps its key.
            entity.E4473ID = model.E4473ID;
            entity.Request = model.Request;
            entity.IsTest = model.IsTest;           

            HelperFunctions.UpdateCommonFields(entity);
            return entity;
        }

        /// <summary>
        /// The stored request type code as its enum, the reverse of the cast in UpdateEntity.
        /// </summary>
        private static NicsECheckRequestTypeEnum ToEnum(this short requestType)
        {
            return (NicsECheckRequestTypeEnum)requestType;
        }

        /// <summary>
        /// The stored result code as its enum; no result stays null.
        /// </summary>
        private static NicsECheckResultTypeEnum? ToEnum(this short? result)
        {
            return (NicsECheckResultTypeEnum?)result;
        }
    }
}

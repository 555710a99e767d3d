/*
 * Translates NICS E-Check credential records between entity and model in both directions.
 * ToNewEntity creates a blank entity and fills it through UpdateEntity. As a result, creation and
 * update copy the same fields and both refresh the common fields through HelperFunctions. ToModel
 * copies those fields plus the credential ID.
 */
using TALLARIO.DataLayer;
using AxisBusinessService.Model.Firearms;
using VALSAVEX.Common.Infrastructure.Resources;

namespace AxisBusinessService.Implementation.Translators
{
    public static class NicsECheckCredentialTranslator
    {
        public static NicsECheckCredential ToNewEntity(this NicsECheckCredentialModel model)
        {
            if (model == null)
                return null;

            return new NicsECheckCredential().UpdateEntity(model);
        }

        public static NicsECheckCredentialModel ToModel(this NicsECheckCredential entity)
        {
            if (entity == null)
                return null;
             
            var model = new NicsECheckCredentialModel
            {
                NicsECheckCredentialID = entity.NicsECheckCredentialID,
                FFLID = entity.FFLID,
                ContactPhone = entity.ContactPhone,
                ContactPhoneExt = entity.ContactPhoneExt,
                AuthorizedMachineName = entity.AuthorizedMachineName,
                PublicFbiCertificateSerialNumber = entity.PublicFbiCertificateSerialNumber, 
                PrivateCertificateSerialNumber = entity.PrivateCertificateSerialNumber,
                IsTest = entity.IsTest
            };
            return model;
        }

        public static NicsECheckCredential UpdateEntity(this NicsECheckCredential entity, NicsECheckCredentialModel model)
        {
            // A null model leaves the entity as it was, common fields included.
            if (model == null)
                return entity;

            // The credential ID is never written, so an update cannot move a record to another
            // key. Every other field, including the test flag, takes the model's value as it is.
            entity.FFLID = model.FFLID;
            entity.ContactPhone = model.ContactPhone;
            entity.ContactPhoneExt = model.ContactPhoneExt;
            entity.AuthorizedMachineName = model.AuthorizedMachineName;
            entity.PublicFbiCertificateSerialNumber = model.PublicFbiCertificateSerialNumber;
            entity.PrivateCertificateSerialNumber = model.PrivateCertificateSerialNumber;
            entity.IsTest = model.IsTest;

            HelperFunctions.UpdateCommonFields(entity);
            return entity;
        }
    }
}

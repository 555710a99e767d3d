/*
 * Maps electronic method entities to two model shapes, one for WCF and one for the API. Each shape
 * keeps the raw communication settings string and adds a parsed form from the matching parser
 * method. The ToEntity overloads map back only the ID and the raw settings.
 */
using TALLARIO.DataLayer;
using AxisBusinessService.Model.DataModels;

namespace AxisBusinessService.Implementation.Translators
{
    public static class ElectronicMethodTranslator
    {
        
        /// <summary>
        /// The entity is read directly, so it must not be null.
        /// </summary>
        public static ElectronicMethodModel ToModel(this ElectronicMethod em)
        {
            return new ElectronicMethodModel
            {
                ElectronicMethodID = em.ElectronicMethodID,
                CommunicationSettings = em.CommunicationSettings,
                ParsedInfo = ElectronicMethodConnectionParser.ParseWCFCommunicationSettings(em.CommunicationSettings)
            };
        }

        public static ElectronicMethod ToEntity(this ElectronicMethodModel model)
        {
            // Parsed info is not written back, so a change only persists if it is made in
            // CommunicationSettings.
            return new ElectronicMethod
            {
                CommunicationSettings = model.CommunicationSettings,
                ElectronicMethodID = (int)model.ElectronicMethodID
            };
        }

        public static ElectronicMethodApiModel ToApiModel(this ElectronicMethod em)
        {
            return new ElectronicMethodApiModel
            {
                ElectronicMethodID = em.ElectronicMethodID,
                CommunicationSettings = em.CommunicationSettings,
                ParsedInfo = ElectronicMethodConnectionParser.ParseApiCommunicationSettings(em.CommunicationSettings)
            };
        }

        public static ElectronicMethod ToEntity(this ElectronicMethodApiModel model)
        {
            return new ElectronicMethod
            {
                CommunicationSettings = model.CommunicationSettings,
                ElectronicMethodID = (int)model.ElectronicMethodID
            };
        }
    }
}

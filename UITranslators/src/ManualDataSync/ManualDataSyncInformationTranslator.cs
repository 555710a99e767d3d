/*
 * Converts a manual data sync record into its UI model. It copies the data type, description,
 * start and completion dates, error message and status field for field. A null record maps to
 * null.
 */
using AxisBusinessService.Model.ManualDataSync;
using UIModels.ManualDataSync;

namespace UITranslators.ManualDataSync
{
    public static class ManualDataSyncInformationTranslator
    {
        public static ManualDataSyncInformationUIModel ToUiModel(this ManualDataSyncInformation model)
        {
            if (model == null) return null;
            return new ManualDataSyncInformationUIModel
            {
                DataType =  model.DataType,
                Description =  model.Description,
                DateCompleted = model.DateCompleted,
                DateStarted = model.DateStarted,
                ErrorMessage =  model.ErrorMessage,
                SyncStatus =  model.SyncStatus,
            };
        }
    }
}

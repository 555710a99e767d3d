/*
 * A view model with a blocking modal that also names its main display region.
 */
namespace VALSAVEX.Common.Infrastructure.Interfaces
{
   public interface IWorkspaceViewModel : IViewModelBase
    {
        string MainRegionName { get; }
    }
}

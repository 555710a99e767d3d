using Prism.Mvvm;

namespace TALLARIO.DataLayer.UIModel
{
    /// <summary>
    /// Base of the product screens' models: change notification for bound views.
    /// </summary>
    public class ProductInformationUIModel : BindableBase
    {
    }
}

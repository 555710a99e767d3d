// Stand-in for Prism's Prism.IActiveAware (Prism is not served by any registry), written from its
// implementer VALSAVEX.Common.Infrastructure's ViewModelBase.
using System;

namespace Prism
{
    /// <summary>
    /// An object that knows whether it is the active one, e.g. the view model of the shown tab.
    /// </summary>
    public interface IActiveAware
    {
        bool IsActive { get; set; }

        event EventHandler IsActiveChanged;
    }
}

/*
 * Declares an empty class in the models namespace with no fields, properties or behavior.
 */
using System.ComponentModel.Composition;
using Axis.WPF.Common.Dialogs.Models;
using Axis.WPF.Common.Interfaces.Views;
using VALSAVEX.Common.Infrastructure.MVVMSupport;

using Prism.Mvvm;

namespace Axis.WPF.Common.Dialogs.Models
{
    public class DialogViewModel
    {
    }
}

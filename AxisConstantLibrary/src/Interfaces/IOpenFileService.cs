/*
 * File-open dialog contract; InheritedExport makes MEF export every implementing class under this
 * interface.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;

namespace AxisConstantLibrary.Interfaces
{
    [InheritedExport]
    public interface IOpenFileService
    {
        bool OpenFileDailog(string filters, bool multSelect);
        List<string> FileNames { get; }
    }
}

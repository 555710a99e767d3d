/*
 * An MEF-exported wrapper around Process.Start. NonShared gives each import its own instance, and
 * the virtual methods can be overridden.
 */
using System.ComponentModel.Composition;
using System.Diagnostics;

namespace Axis.Shared.Common.Helpers
{
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ProcessHelper
    {
        public virtual Process OpenDocument(string documentPath, string verb = "open")
        {
            // Shell execute opens the document in its associated program using the given verb.
            return Process.Start(new ProcessStartInfo(documentPath)
            {
                UseShellExecute = true,
                Verb = verb
            });
        }

        public virtual Process StartProcess(string filePath)
        {
            return Process.Start(filePath);
        }
    }
}

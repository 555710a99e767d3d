/*
 * Readies an Excel package held in memory before ClosedXML reads it: a relationship whose
 * internal target part is absent from the package (as some producers of xlsx files leave behind)
 * makes the Open XML reader fail, so such relationships are removed and the package is flushed
 * back to its stream.
 */
using System;
using System.IO.Packaging;
using System.Linq;

namespace Axis.Shared.Common.Helpers
{
    public class PreOpenXmlProcessor
    {
        public void Process(Package package)
        {
            // Package-level relationships (the workbook, document properties).
            foreach (var relationship in package.GetRelationships().ToList())
            {
                if (IsDangling(package, new Uri("/", UriKind.Relative), relationship))
                {
                    package.DeleteRelationship(relationship.Id);
                }
            }

            // Relationships of each part; relationship parts themselves carry none.
            foreach (var part in package.GetParts().ToList())
            {
                if (PackUriHelper.IsRelationshipPartUri(part.Uri))
                {
                    continue;
                }

                foreach (var relationship in part.GetRelationships().ToList())
                {
                    if (IsDangling(package, part.Uri, relationship))
                    {
                        part.DeleteRelationship(relationship.Id);
                    }
                }
            }

            package.Flush();
        }

        private static bool IsDangling(Package package, Uri sourceUri, PackageRelationship relationship)
        {
            // External targets (links, files) are not parts of the package.
            if (relationship.TargetMode != TargetMode.Internal)
            {
                return false;
            }

            var targetUri = PackUriHelper.ResolvePartUri(sourceUri, relationship.TargetUri);
            return !package.PartExists(targetUri);
        }
    }
}

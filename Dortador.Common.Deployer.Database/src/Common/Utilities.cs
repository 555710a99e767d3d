/*
 * Indexes embedded resources by name once, when the class is first used. Its static constructor
 * scans every loaded assembly that is neither dynamic nor from the GAC, sorts each resource name
 * into one of five public lists and remembers the owning assembly. Lookups later find a name by
 * substring match in a list and open that resource from its assembly as a StreamReader.
 * SplitSqlScriptByGoKeyword breaks script text into batches that run separately.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;

namespace Dortador.Common.Deployer.Database.Common
{
    public static class Utilities
    {
        /// <summary>
        /// Filled by the static constructor in assembly order and then manifest order. That order
        /// is the order in which post-deployment scripts run.
        /// </summary>
        public static List<string> ResourceReports = new List<string>(),
                                   ResourceSql = new List<string>(),
                                   CommonDataSets = new List<string>(),
                                   DatabaseUpdateScripts = new List<string>(),
                                   PostDeploymentScripts = new List<string>();

        private static readonly Dictionary<string, Assembly> Resources = new Dictionary<string, Assembly>();


        static Utilities()
        {
            #region  Resource Identification

            // Only assemblies already loaded at this moment are scanned; assemblies loaded later
            // are never indexed.
            var loadedAssemblies = AppDomain.CurrentDomain.GetAssemblies().Where(assembly => !assembly.GlobalAssemblyCache && !assembly.IsDynamic).ToList();
            foreach (var assembly in loadedAssemblies)
            {
                // A failure in one assembly skips the rest of that assembly while scanning continues
                // with the next one. A name already recorded from an earlier assembly is skipped.
                try
                {
                    var resources = assembly.GetManifestResourceNames();
                    foreach (var resource in resources)
                    {
                        #region AddResource

                        AddRequiredResourceAssemblyReferences(assembly, resource);

                        #endregion
                    }
                }
                catch
                {
                    //intentional absorb 
                }
            }

            #endregion  Resource Identification
        }

        private static void AddRequiredResourceAssemblyReferences(Assembly curAssembly, string resource)
        {
            if (Resources.ContainsKey(resource))
            {
                return;
            }
            bool isEmbeddedResource = false;
            // The checks run in order and the first match wins. For example, a name containing
            // DatabaseUpdateScripts and ending in .sql goes only to DatabaseUpdateScripts, and
            // names matching none of the checks are not recorded.
            if (resource.Contains("PostDeploymentScripts"))
            {
                PostDeploymentScripts.Add(resource);
                isEmbeddedResource = true;
            }
            else if (resource.Contains("CommonDataSets"))
            {
                CommonDataSets.Add(resource);
                isEmbeddedResource = true;
            }
            else if (resource.Contains("DatabaseUpdateScripts"))
            {
                DatabaseUpdateScripts.Add(resource);
                isEmbeddedResource = true;
            }
            else if (resource.EndsWith(".sql"))
            {
                ResourceSql.Add(resource);
                isEmbeddedResource = true;
            }
            else if (resource.EndsWith(".rdl") || resource.EndsWith(".rdlc"))
            {
                ResourceReports.Add(resource);
                isEmbeddedResource = true;
            }
            if (isEmbeddedResource)
            {
                // The first assembly that embeds a name keeps it; later ones return above.
                Resources.Add(resource, curAssembly);
            }
        }

        public static StreamReader GetStreamFromAssembly(string resourceName)
        {
            if (!DoesResourcesContainKeyAndResourceNameNotNull(resourceName))
            {
                return null;
            }
            // Opens the manifest stream from the assembly recorded for this exact name.
            return new StreamReader(Resources[resourceName].GetManifestResourceStream(resourceName));
        }

        private static bool DoesResourcesContainKeyAndResourceNameNotNull(string resourceName)
        {
            return !string.IsNullOrWhiteSpace(resourceName) && Resources.ContainsKey(resourceName);
        }

        public static bool DoesResouceContainReport(string reportName, out StreamReader stream)
        {
            stream = DoesCollectionContainFile(ResourceReports, ".rdl", reportName);
            return stream != null;
        }

        public static bool DoesUpdateScriptContainSql(string sqlScript, out StreamReader stream)
        {
            stream = DoesCollectionContainFile(DatabaseUpdateScripts, ".sql", sqlScript);
            return stream != null;
        }

        private static StreamReader DoesCollectionContainFile(IList<string> fileNameCollection, string fileExtension, string searchFile)
        {
            string fileName;
            // Tries the bare search text first, then the text with the extension added. For
            // example, a report search for Report1 tries Report1 and then Report1.rdl.
            if (DoesListContainString(fileNameCollection, searchFile, out fileName)
                || DoesListContainString(fileNameCollection, searchFile + fileExtension, out fileName)
               )
            {
                return GetStreamFromAssembly(fileName);
            }
            return null;
        }

        public static bool DoesListContainString(IList<string> container, string searchString, out string resourcePath)
        {
            // Returns the first name containing the text, compared ordinally and case-sensitively.
            resourcePath = container.FirstOrDefault(c => c.Contains(searchString));
            return !string.IsNullOrWhiteSpace(resourcePath);
        }

        public static string[] SplitSqlScriptByGoKeyword(string sqlScript)
        {
            Regex splitter = new Regex(@"^\s*GO\s*$", RegexOptions.IgnoreCase | RegexOptions.Multiline);
            // A line holding only the word GO, in any case, ends a batch. Empty pieces are
            // dropped and the rest are trimmed,
            // so text with two GO lines between two statements yields two batches.
            return splitter.Split(sqlScript).Where(s => !string.IsNullOrWhiteSpace(s)).Select(s => s.Trim()).ToArray();
        }
    }
}

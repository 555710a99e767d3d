/*
 * Outcome codes stored as short; DeployScripts returns only SameVersion or NewVersionDeployed.
 */
using System;
namespace Dortador.Common.Deployer.Database
{
    /// <summary>
    /// The possible outcomes of the DAC Deployment
    /// </summary>
    public enum DacDeployStatus : short
    {
        SameVersion = 1, // Version matches
        NewVersionDeployed = 2, //Version is new deployed
        NewVersionDeploymentFailed = 3 // Deployment Failure
    }
}

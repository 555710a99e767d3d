/*
 * Delegate types for the sentinel's ready signal and its error reports.
 */
namespace Dortador.Common.Deployer.Database.Common
{
    public delegate void ReadyForUpdate();
    public delegate void ExceptionThrown(System.Exception e);
}

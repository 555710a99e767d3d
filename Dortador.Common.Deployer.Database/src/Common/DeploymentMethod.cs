/*
 * Holds a Method value of any type T together with a RunAlwaysInDebug flag.
 */
namespace Dortador.Common.Deployer.Database.Common
{
    public class DeploymentMethod<T>
    {
        public T Method { get; set; }
        public bool RunAlwaysInDebug { get; set; }
    }
}

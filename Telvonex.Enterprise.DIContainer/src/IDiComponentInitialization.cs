/*
 * A contract for a component that does its setup through one InitializeComponent call.
 */
namespace Axis.Enterprise.DIContainer
{
    public interface IDiComponentInitialization
    {
        void InitializeComponent();
    }
}

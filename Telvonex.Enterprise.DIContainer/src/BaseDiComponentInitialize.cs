/*
 * A template base: InitializeComponent simply runs the registrations each subclass supplies in
 * RegisterTypes.
 */
namespace Axis.Enterprise.DIContainer
{
    public abstract class BaseDiComponentInitialize:IDiComponentInitialization
    {
        protected abstract void RegisterTypes();

        public void InitializeComponent()
        {
            RegisterTypes();
        }
    }
}

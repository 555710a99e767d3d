/*
 * Calls the virtual Initialize hook during construction of every derived entity.
 */
namespace TALLARIO.DataLayer
{
    public abstract class DataLayerBase
    {

        public DataLayerBase()
        {
            this.Initialize();
        }

        protected virtual void Initialize()
        {
        }
    }
}

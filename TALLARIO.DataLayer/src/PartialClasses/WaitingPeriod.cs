using TALLARIO.DataLayer.Interfaces;
using Axis.Enterprise.DIContainer;

namespace TALLARIO.DataLayer.PartialClasses
{
    /// <summary>
    /// Has only an empty constructor and no behaviour.
    /// </summary>
    public class WaitingPeriod 
    {
        public WaitingPeriod()
        {

        }
    }
}

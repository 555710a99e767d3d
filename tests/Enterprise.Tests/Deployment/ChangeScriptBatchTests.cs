using Dortador.Common.Deployer.Database.Common;
using Xunit;

namespace Enterprise.Tests.Deployment
{
    /// <summary>
    /// Dortador.Common.Deployer.Database's change-script deployer runs each script in the batches its GO lines mark.
    /// </summary>
    public class ChangeScriptBatchTests
    {
        [Fact]
        public void ScriptIsCutOnlyAtItsGoLines()
        {
            var batches = Utilities.SplitSqlScriptByGoKeyword("-- let go of retired rows\nDELETE FROM Sku WHERE Active = 0\nGO\nUPDATE Store SET Motto = 'Go big'\ngo\n");

            Assert.Equal(new[] { "-- let go of retired rows\nDELETE FROM Sku WHERE Active = 0", "UPDATE Store SET Motto = 'Go big'" }, batches);
        }
    }
}

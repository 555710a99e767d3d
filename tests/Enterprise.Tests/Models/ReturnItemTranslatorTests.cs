/*
 * Checks that a ReturnedItemModel's serialized non-firearm entries keep their Id and SerialNumber
 * through ToUIModel followed by ToBusinessModel.
 */
using System.Linq;
using AxisBusinessService.Model.DataModels;
using UITranslators;
using Xunit;

namespace Enterprise.Tests.Models
{
    public class ReturnItemTranslatorTests
    {
        [Fact]
        public void SerializedNonFirearmsSurviveLoadingForTheScreenAndSavingBack()
        {
            var loaded = new ReturnedItemModel { Id = 3, UPC = "012345678905", QuantityReturned = 1 };
            loaded.ReturnedSerializedNonFirearms.Add(new SerialTrackModel { Id = 41, SerialNumber = "A1" });

            var saved = loaded.ToUIModel().ToBusinessModel();

            // 41L makes the expected array long[], matching the Ids the Select yields.
            Assert.Equal(new[] { 41L }, saved.ReturnedSerializedNonFirearms.Select(x => x.Id).ToArray());
            Assert.Equal("A1", saved.ReturnedSerializedNonFirearms.Single().SerialNumber);
        }
    }
}

/*
 * Exercises the shared helpers one at a time: JSON, nullable parsing, UPC check digits, Excel
 * columns, decimal rounding, MEF assembly loading and background work. CompletionContext stands in
 * for the thread's synchronization context, so a posted completion can be awaited and its
 * exception inspected. The two tests that change process-wide state restore it in finally blocks:
 * the working directory, and the current thread's synchronization context.
 */
using System;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using System.Linq;
using System.Threading;
using Axis.Shared.Common.Helpers;
using Axis.Shared.Interfaces.Enums;
using ClosedXML.Excel;
using Xunit;

namespace Enterprise.Tests.SharedCommon
{
    public class SharedHelpersTests
    {
        /// <summary>
        /// PascalCase properties, so the camelCase names in the JSON show the serializer's naming
        /// rule.
        /// </summary>
        public class Carrier
        {
            public string CarrierCode { get; set; }
            public int TransitDays { get; set; }
        }

        /// <summary>
        /// Runs posted callbacks on the thread pool, as BackgroundWorker's default context does, and
        /// keeps what the callback threw.
        /// </summary>
        private class CompletionContext : SynchronizationContext
        {
            /// <summary>
            /// Set in finally, so waiting on it also ends when the callback threw.
            /// </summary>
            public readonly ManualResetEventSlim Completed = new ManualResetEventSlim();
            /// <summary>
            /// Written on the pool thread and read by the test only after Completed has been waited
            /// on.
            /// </summary>
            public Exception Error;

            public override void Post(SendOrPostCallback d, object state)
            {
                // Queued rather than run inline, so Post returns to its caller at once.
                ThreadPool.QueueUserWorkItem(_ =>
                {
                    try
                    {
                        d(state);
                    }
                    catch (Exception exception)
                    {
                        // Caught here so the exception stays out of the pool thread, where an
                        // unhandled exception would end the test process.
                        Error = exception;
                    }
                    finally
                    {
                        Completed.Set();
                    }
                });
            }
        }

        [Fact]
        public void JsonSerializerWritesCamelCaseAndReadsItBack()
        {
            var json = JsonSerializer.Serialize(new Carrier { CarrierCode = "FDXG", TransitDays = 3 });

            // An exact string, so it also fixes the property order and rules out whitespace.
            Assert.Equal("{\"carrierCode\":\"FDXG\",\"transitDays\":3}", json);
            var carrier = JsonSerializer.Deserialize<Carrier>(json);
            Assert.Equal("FDXG", carrier.CarrierCode);
            Assert.Equal(3, carrier.TransitDays);
        }

        [Fact]
        public void TryParseReadsANullableSettingThroughItsUnderlyingType()
        {
            // As Axis.WPF.Common's settings helper reads the command timeout.
            Assert.True("30".TryParse<int?>(out var timeout));
            Assert.Equal(30, timeout);
            // On failure the out value is null, not the int default of 0.
            Assert.False("thirty".TryParse<int?>(out var unparsed));
            Assert.Null(unparsed);
        }

        [Fact]
        public void UpcHelperAppendsTheUpcACheckDigit()
        {
            // Spaces are trimmed and the check digit is appended to the 11 digits. Odd positions
            // 0+6+0+2+1+5=14, times 3 is 42; even positions 3+0+0+9+4=16; the total is 58, and
            // 10-8 gives 2.
            Assert.Equal("036000291452", UpcHelper.FormatUpc(" 03600029145 "));
        }

        [Fact]
        public void ExcelHelperKeepsDatesInADateTimeColumn()
        {
            var when = new DateTime(2024, 3, 5, 10, 30, 0);
            using (var excel = new ExcelHelper(new XLWorkbook(), false, false))
            {
                excel.Workbook.AddWorksheet("Sheet1").Cell(1, 1).Value = when;

                // Columns are 1-based here, as in Cell(1, 1).
                excel.SetColumnDataType(ExcelDataType.DateTime, 1);

                Assert.Equal(when, excel.GetWorksheet(1).Cell(1, 1).GetDateTime());
            }
        }

        [Fact]
        public void ExcelHelperAutosizesAColumnToItsLongestValueAboveTheLastRow()
        {
            using (var excel = new ExcelHelper(new XLWorkbook(), false, false))
            {
                var sheet = excel.Workbook.AddWorksheet("Sheet1");
                sheet.Cell(1, 1).Value = "Consolidated freight invoice total";
                // Row 2 is the last used row. Equal widths show column 1 was sized by its longer
                // row-1 text, not by the "x" below it.
                sheet.Cell(2, 1).Value = "x";
                sheet.Cell(1, 2).Value = "Consolidated freight invoice total";

                excel.AutosizeColumns();

                Assert.Equal(sheet.Column(2).Width, sheet.Column(1).Width);
            }
        }

        [Fact]
        public void RoundUpToDecimalRoundsUpAtTheGivenPlaces()
        {
            Assert.Equal(1.23m, ((decimal?)1.23m).RoundUpToDecimal(2));
            // 1.231 goes up to 1.24 rather than to the nearest 1.23. A value already at two
            // places, as on the line above, is unchanged.
            Assert.Equal(1.24m, ((decimal?)1.231m).RoundUpToDecimal(2));
            // With zero places, 1.1 goes up to the next whole number, 2.
            Assert.Equal(2m, ((decimal?)1.1m).RoundUpToDecimal(0));
        }

        [Fact]
        public void ServiceLocatorConfigurationLoadsFromTheProgramFolderWhateverTheWorkingDirectory()
        {
            var workingDirectory = Environment.CurrentDirectory;
            // A fresh, empty directory, so the non-recursive Directory.Delete below can remove it.
            var elsewhere = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            var catalog = new AggregateCatalog();
            try
            {
                // With the working directory moved away, a path resolved against it would miss the
                // program's assemblies. It is restored in finally because it is process-wide.
                Environment.CurrentDirectory = elsewhere;
                new ServiceLocatorConfiguration().LoadAssemblies(catalog);
            }
            finally
            {
                Environment.CurrentDirectory = workingDirectory;
                Directory.Delete(elsewhere);
            }

            Assert.Contains(catalog.Catalogs.OfType<AssemblyCatalog>(), c => c.Assembly.GetName().Name == "Axis.WPF.Common");
        }

        [Fact]
        public void BackgroundWorkerRaisesTheTaskErrorAfterRunningTheAction()
        {
            var failure = new InvalidOperationException("load failed");
            var context = new CompletionContext();
            var actionRan = false;
            // Saved for restoring, since SetSynchronizationContext changes only the current
            // thread's context.
            var previous = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(context);
            try
            {
                // The first delegate is the work and throws. The test expects the action to run
                // and the work's exception to be raised from the callback posted to
                // CompletionContext.
                new ThreadManager().CreateBackgroundWorker((sender, args) => { throw failure; }, () => actionRan = true);
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(previous);
            }

            // Bounded wait, so a callback that is never posted fails the test instead of hanging
            // it.
            Assert.True(context.Completed.Wait(TimeSpan.FromSeconds(10)));
            Assert.True(actionRan);
            // Same instance, so the error is raised as thrown, not wrapped.
            Assert.Same(failure, context.Error);
        }
    }
}

/*
 * Checks the Form 4473 report pages: that each listed page loads its background image from its own
 * resources, and that page 3 stamps a corrected serial. For the stamp, the current and original
 * models differ only in the third firearm's serial, and one audit names that item. Page 3 runs in
 * its own application domain.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using Axis.WPF.Common.Reports;
using Xunit;

namespace Enterprise.Tests.Wpf
{
    public class Form4473PageResourcesTests
    {
        [Theory]
        [InlineData(typeof(Form4473Page1))]
        [InlineData(typeof(Form4473Page2))]
        [InlineData(typeof(Form4473Page3))]
        [InlineData(typeof(Form4473Page7))]
        public void Each_page_reads_its_background_image_from_its_own_resources(Type page)
        {
            // The resource manager each page's designer code creates.
            var resources = new ComponentResourceManager(page);

            // IsAssignableFrom accepts any Image subclass, such as a Bitmap.
            Assert.IsAssignableFrom<Image>(resources.GetObject("pictureBox1.Value"));
        }

        [Fact]
        public void Page3_stamps_the_third_firearms_changed_serial_with_its_items_audit()
        {
            // In a domain of its own: under Mono the page's HtmlEncode starts System.Web, which takes the domain's config over.
            OwnDomain.Run(() =>
            {
                // Builds the same three firearms each time; only the third serial differs, so
                // comparing current with original shows a change in item 303 alone.
                List<Form4473Firearm> Firearms(string serial3) => new List<Form4473Firearm>
                {
                    new Form4473Firearm { E4473ItemsId = 301, Serial = "A1" },
                    new Form4473Firearm { E4473ItemsId = 302, Serial = "B2" },
                    new Form4473Firearm { E4473ItemsId = 303, Serial = serial3 }
                };
                var updated = new DateTime(2020, 5, 1);
                var e4473 = new Form4473Model
                {
                    Firearms = Firearms("C4"),
                    Original4473 = new Form4473Model { Firearms = Firearms("C3") },
                    Audits = new List<Form4473Audit>
                    {
                        new Form4473Audit { ColumnName = "Box 26(303): Serial Number", Employee = "Jane Doe", UpdateDateTime = updated }
                    }
                };

                // Building the page lays out its items, and the detail section is found by name.
                var detail = new Form4473Page3(e4473).Items.Single(x => x.Name == "detail");

                var correction = (Telerik.Reporting.HtmlTextBox)detail.Items.Single(x => x.Name == "Serial3Correction");
                // The expected stamp is the audit employee's initials and the update time as
                // M/d/yy, inside a span. The audit's column name holds 303, the third firearm's
                // item id.
                Assert.Equal($"<span>JD {updated:M/d/yy}</span>", correction.Value);
            });
        }
    }
}

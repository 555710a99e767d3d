using System;
using System.ComponentModel;
using System.Drawing;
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

            Assert.IsAssignableFrom<Image>(resources.GetObject("pictureBox1.Value"));
        }
    }
}

using System.Windows.Forms;
using Xunit;

namespace IxvoDex.Tests
{
    [Collection("settings")]
    public class MainFormTests
    {
        /// <summary>
        /// J1: the constructor reads the payment options 203-205 and the region code (77 in the
        /// seed, which attaches the EPGU SMEV 3 tab) from the region database.
        /// </summary>
        [Fact]
        public void ConstructorReadsRegionOptionsAndRegionCode()
        {
            TestHome.SetOption(203, "1");
            TestHome.SetOption(204, "7");
            TestHome.SetOption(205, "30");
            try
            {
                using (var form = TestHome.OpenMainForm())
                {
                    Assert.Equal("Автозапросы включены", TestHome.Get<Label>(form, "labelRequestPaymentsByChargeStatus").Text);
                    Assert.Equal("30", TestHome.Get<Label>(form, "labelRequestPaymentsByChargePeriod").Text);
                    Assert.Equal("7", TestHome.Get<Label>(form, "labelRequestPaymentsByChargePeriodQuery").Text);
                    Assert.Same(TestHome.Get<TabControl>(form, "tabControl3"), TestHome.Get<TabPage>(form, "tabPage14").Parent);
                }
            }
            finally
            {
                TestHome.SetOption(203, "0");
                TestHome.SetOption(204, "14");
                TestHome.SetOption(205, "60");
            }
        }
    }
}

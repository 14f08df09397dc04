using Licensing;
using Xunit;

namespace Licensing.Tests
{
    public class ShowMessageTests
    {
        [Fact]
        public void ShowMessageReturnsWhenNoDisplayCanShowIt()
        {
            // The tests run without a display, where MessageBox throws.
            HardwareInfo.ShowMessage("The evaluation period of this application has ended.");
        }
    }
}

using System.ComponentModel;
using ralreRo.Helper.Global;
using Xunit;

namespace ConferenceIntegration.Tests.ralreRoHelper
{
    public class EnumExtensionsTests
    {
        public enum Model
        {
            [Description("VIS-DED-T")]
            Delegate,
            Chairman,
        }

        // The app's lists and labels show enum values through this: the [Description] text, else the name.
        [Theory]
        [InlineData(Model.Delegate, "VIS-DED-T")]
        [InlineData(Model.Chairman, "Chairman")]
        public void ToDescriptionString_GivesTheDescription_ElseTheName(Model value, string expected)
        {
            Assert.Equal(expected, value.ToDescriptionString());
        }
    }
}

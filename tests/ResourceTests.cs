/*
 * Uses reflection to check that every string property, public or not, on two resource classes in
 * the trends assembly returns a non-empty string, and names the property that fails.
 */
using System.Linq;
using System.Reflection;
using Generic.Trends.Web.Resx;
using Xunit;

namespace Generic.SystemDataService.Tests
{
    public class ResourceTests
    {
        [Theory]
        [InlineData("Generic.Trends.Web.Resx.TND_Trend")]
        [InlineData("Generic.Trends.Web.Resx.RTODLG_Dialog")]
        public void EveryStringResourceHasItsString(string className)
        {
            // The class is looked up by full name in TND_Trend's assembly, and a name that is not
            // found gives null, so the test throws.
            var properties = typeof(TND_Trend).Assembly.GetType(className)
                .GetProperties(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
                .Where(property => property.PropertyType == typeof(string));

            Assert.All(properties, property => Assert.False(string.IsNullOrEmpty((string)property.GetValue(null)), property.Name));
        }
    }
}

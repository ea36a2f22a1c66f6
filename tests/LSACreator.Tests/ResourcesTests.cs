/*
 * Reads every string and image property of the program's resource tables by reflection, so a
 * missing or empty entry fails here rather than when a form or message reads it.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using Xunit;

namespace LSACreator.Tests
{
    public class ResourcesTests
    {
        [Fact]
        public void StringTablesAndImages_HoldEveryEntryTheirDesignersRead()
        {
            // Public and non-public static string properties of each table must be non-empty; the
            // failure message names the table and property.
            foreach (Type table in new[] { typeof(Names), typeof(ModelNames), typeof(ExceptionNames) })
            {
                foreach (PropertyInfo property in table.GetProperties(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static).Where(x => x.PropertyType == typeof(string)))
                    Assert.False(string.IsNullOrEmpty((string)property.GetValue(null)), table.Name + "." + property.Name);
            }
            // Every Bitmap or Icon property must load to a non-null value.
            foreach (PropertyInfo property in typeof(Properties.Resources).GetProperties(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static).Where(x => x.PropertyType == typeof(Bitmap) || x.PropertyType == typeof(Icon)))
                Assert.NotNull(property.GetValue(null));
        }
    }
}

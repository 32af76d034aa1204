/*
 * Checks that each of the three program assemblies, when started through FormDriver, reports the
 * same form title and number.
 */
using System;
using Xunit;

namespace EvnoMex.Tests
{
    public class StartTests
    {
        [Fact]
        public void Program2014OpensItsFormWithItsIcon()
        {
            // Start returns a pair of the opened form's title and a number, and all three versions
            // must give identical values.
            Assert.Equal(Tuple.Create("Conversion of NEXRAD Rain from SFWMD to dfs0 files", 16), FormDriver.Start(typeof(NEXRAD_Rain_SFWMD_to_dfs0).Assembly));
        }

        [Fact]
        public void Program2012OpensItsFormWithItsIcon()
        {
            Assert.Equal(Tuple.Create("Conversion of NEXRAD Rain from SFWMD to dfs0 files", 16), FormDriver.Start(typeof(NEXRAD_Rain_SFWMD_to_dfs0_2012).Assembly));
        }

        [Fact]
        public void Program2011OpensItsFormWithItsIcon()
        {
            Assert.Equal(Tuple.Create("Conversion of NEXRAD Rain from SFWMD to dfs0 files", 16), FormDriver.Start(typeof(NEXRAD_Rain_SFWMD_to_dfs0_2011).Assembly));
        }
    }
}

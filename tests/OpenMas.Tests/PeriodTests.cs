/*
 * Checks that PeriodTime and PeriodValue accept the edge values of each field, refuse one past
 * them with a plain Exception, and keep the old value after a refused set.
 */
using System;
using Xunit;

namespace OpenMas.Tests
{
    /// <summary>
    /// The range checks of the reminder task's period parts.
    /// </summary>
    public class PeriodTests
    {
        [Fact]
        public void PeriodTimeTakesTheBoundsAndRefusesBeyond()
        {
            PeriodTime time = new PeriodTime();
            time.Hour = 23;
            time.Minute = 59;
            time.Second = 0;
            Assert.Equal(23, time.Hour);
            Assert.Equal(59, time.Minute);
            // Hours run 0 to 23, and minutes and seconds 0 to 59.
            Assert.Throws<Exception>(() => time.Hour = 24);
            Assert.Throws<Exception>(() => time.Hour = -1);
            Assert.Throws<Exception>(() => time.Minute = 60);
            Assert.Throws<Exception>(() => time.Second = 60);
            // A refused value leaves the last good one, 23, in place.
            Assert.Equal(23, time.Hour);
        }

        [Fact]
        public void PeriodValueTakesTheBoundsAndRefusesBeyond()
        {
            PeriodValue value = new PeriodValue();
            value.Day = 1;
            value.Day = 31;
            value.Month = 12;
            Assert.Equal(31, value.Day);
            // Days run 1 to 31 and months 1 to 12.
            Assert.Throws<Exception>(() => value.Day = 0);
            Assert.Throws<Exception>(() => value.Day = 32);
            Assert.Throws<Exception>(() => value.Month = 0);
            Assert.Throws<Exception>(() => value.Month = 13);
            Assert.Equal(12, value.Month);
        }
    }
}

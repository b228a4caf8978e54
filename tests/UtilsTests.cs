/*
 * Checks CheckDiskSpace at both extremes: a zero limit passes, and 1e15 megabytes exceeds any real
 * drive.
 */
using DrasaRia.Common;
using Xunit;

namespace DrasaRia.Tests
{
    public class UtilsTests
    {
        [Fact]
        public void CheckDiskSpace_ComparesFreeSpaceWithTheLimit()
        {
            Assert.True(Utils.CheckDiskSpace(0));
            Assert.False(Utils.CheckDiskSpace(1e15));
        }
    }
}

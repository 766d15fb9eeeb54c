using System;
using Xunit;

namespace Learns.Tests
{
    public class FinalTests
    {
        [Fact]
        public void SavedWordsAreReadBackByANewFinal()
        {
            // A fresh value each run, so words left by an earlier run can't pass for saved ones.
            string words = "Red = Czerwony, Blue = " + Guid.NewGuid();
            Final final = new Final();
            final["Words"] = words;
            final.Save();

            Assert.Equal(words, new Final()["Words"].ToString());
        }
    }
}

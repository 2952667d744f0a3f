/*
 * Checks MemorySlotScaleTwo's scale-code lookup through the IScalesItemsFUCOConcatenate interface.
 * Keys inside the accepted range yield a code, a key past it yields an error, and an empty EAN
 * yields an error.
 */
using EpControls.Data;
using Xunit;

namespace POS.Tests
{
    public class SkalaTests
    {
        [Fact]
        public void KljucUOpseguDajeSlotAVanOpsegaGresku()
        {
            IScalesItemsFUCOConcatenate skala = new MemorySlotScaleTwo();

            // Keys 97 and 192 test the two ends of the accepted range, and 193 is the first value
            // past it.
            MemorySlotScaleReturn prvi = skala.GetScalesCode(new ScalesItemsFUCO { KEY_VALUE = 97, EAN = "2000123" });
            MemorySlotScaleReturn poslednji = skala.GetScalesCode(new ScalesItemsFUCO { KEY_VALUE = 192, EAN = "2000123" });
            MemorySlotScaleReturn van = skala.GetScalesCode(new ScalesItemsFUCO { KEY_VALUE = 193, EAN = "2000123" });
            MemorySlotScaleReturn bezEan = skala.GetScalesCode(new ScalesItemsFUCO { KEY_VALUE = 100, EAN = "" });

            Assert.Equal("32618", prvi.ScalesCode);
            Assert.Equal("32523", poslednji.ScalesCode);
            Assert.Null(van.ScalesCode);
            Assert.Contains("193", van.Error.Message);
            Assert.NotNull(bezEan.Error);
        }
    }
}

/*
 * Types for the code of a scale memory slot. An implementation of the interface turns a key value
 * and EAN into a MemorySlotScaleReturn. Each MemorySlotScaleReturn constructor sets only one of
 * ScalesCode or Error, so the other stays null. MemorySlotScales checks the key against a range
 * and that an EAN is given.
 */
using System;

namespace EpControls.Data
{
    public interface IScalesItemsFUCOConcatenate
    {
        MemorySlotScaleReturn GetScalesCode(ScalesItemsFUCO scalesItemsFUCO);
    }

    public class ScalesItemsFUCO
    {
        public int KEY_VALUE { get; set; }
        public string EAN { get; set; }
    }

    public class Errors
    {
        public Errors(string message) { Message = message; }
        public string Message { get; private set; }
    }

    public class MemorySlotScaleReturn
    {
        public MemorySlotScaleReturn(string scalesCode) { ScalesCode = scalesCode; }
        public MemorySlotScaleReturn(Errors error) { Error = error; }
        public string ScalesCode { get; private set; }
        public Errors Error { get; private set; }
    }

    public static class MemorySlotScales
    {
        // Null when the key lies in min..max and an EAN is given; otherwise what is wrong.
        public static Errors CheckScaleParametersValidation(int keyValue, string ean, int maxValue, int minValue)
        {
            // Both bounds are inclusive and maxValue comes before minValue in the parameters. With
            // min 1 and max 100, keys 1 and 100 pass while 0 and 101 fail.
            if (keyValue < minValue || keyValue > maxValue)
                return new Errors("Taster " + keyValue + " nije u opsegu " + minValue + " - " + maxValue);
            // A blank or whitespace-only EAN also fails. The key is checked first, so an
            // out-of-range key with no EAN reports only the key.
            if (String.IsNullOrWhiteSpace(ean))
                return new Errors("EAN nije zadat");
            return null;
        }
    }
}

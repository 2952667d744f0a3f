/*
 * Validates a scale item's key and EAN, then turns the key into a memory slot code by subtracting
 * it from a fixed base.
 */
using EpControls.Data;

namespace POS
{
    public class MemorySlotScaleTwo :IScalesItemsFUCOConcatenate
    {
        int MIN_BUTTON_VALUE = 97;
        int MAX_BUTTON_VALUE = 192;

        int MAX_EAN_VALUE = 999999;
        int _KeyBoard2 = 32715;

        public MemorySlotScaleReturn GetScalesCode(ScalesItemsFUCO scalesItemsFUCO)
        {
            // A non-null error ends the method here, so no slot is computed.
            Errors error = MemorySlotScales.CheckScaleParametersValidation(scalesItemsFUCO.KEY_VALUE, scalesItemsFUCO.EAN, MAX_BUTTON_VALUE, MIN_BUTTON_VALUE);

            if (error != null)
                return new MemorySlotScaleReturn(error);

            string scalesCode = GetMemorySlot(scalesItemsFUCO.KEY_VALUE);
            
            return new MemorySlotScaleReturn(scalesCode);
        }

        private string GetMemorySlot(int key_value)
        {
            // Higher keys give lower slots: key 97 gives 32618 and key 192 gives 32523.
            return (_KeyBoard2 - key_value).ToString();
        }

        public int MAX_VALUE_BT
        {
            get { return MAX_BUTTON_VALUE; }
        }
    }
}

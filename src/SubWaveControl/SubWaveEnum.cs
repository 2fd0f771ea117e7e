/*
 * SetTextDelegate passes a TypeWaveData and one DrugMode, where MODE_NONE is 3.
 */
using Declare;



namespace SubWaveControl
{
    public enum DrugMode
    {
        PERIOD_AMP,
        OFF_PHASE,
        SYM_DUTY,
        MODE_NONE
    }

    public delegate void SetTextDelegate(TypeWaveData WaveData, DrugMode Mode);
}

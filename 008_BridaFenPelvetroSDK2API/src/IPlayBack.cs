/*
 * Playback control for recorded video: a speed is chosen by id from the supported list, and
 * GetSpeedMultiplierAmount turns that id into its multiplier.
 */
using System;

namespace BridaFen.PelvetroSDK2.API
{
    using System.Collections.Generic;

    public interface IPlayBack
    {
        IEnumerable<int> GetSupportedSpeedMultiplierIds();

        float GetSpeedMultiplierAmount(int speedMultiplierId);

        int Rewind(int speedMultiplierId);
        int Forward(int speedMultiplierId);
        int Pause();
        int UnPause();
        int Stop();

        int FieldAdvance();
        int FieldReverse();
        int GoToTimeStamp(DateTime dateTime);
    }
}

namespace BridaFen.PelvetroSDK2.TeltaLin.Implementation
{
    /// <summary>
    /// A stream control request for one video stream.
    /// </summary>
    internal class PelvetroStreamMessage
    {
        public StreamControlMessageTypes Type;
        public StreamControlCommand Command;
        public int Speed;
        public long SearchTime;
        public int ThrottleDirection;
        public int SwitchStreamType;
        public int SwitchCameraNumber;
        public bool FieldAdvance;
        public bool TimeStamp;
    }
}

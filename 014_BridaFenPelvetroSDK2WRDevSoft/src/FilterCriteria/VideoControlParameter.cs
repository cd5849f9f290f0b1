namespace BridaFen.PelvetroSDK2.WRDevSoft.FilterCriteria
{
    /// <summary>
    /// The parameters of one PTZ or playback control command: camera, speed, PTZ command and a
    /// value (preset id, seek position or speed id).
    /// </summary>
    internal class VideoControlParameter : GenericParameter
    {
        public int CameraNumber { get; set; }

        public int Speed { get; set; }

        public PTZCommandType PTZCommand { get; set; }

        public int Param1 { get; set; }
    }
}

/*
 * Implements the PTZ interface for one camera by turning each call into a PTZ request for the
 * device. Every preset, movement and stop method first checks that the device is connected and
 * then that the unit's capability flag is set. It then fills a VideoControlParameter with the
 * camera number and a PTZCommandType, wraps it in a PTZ MessageRequest and passes it to
 * AddToRequestMessage. The checks read the DeviceConnection given to the constructor, while
 * requests go through StreamInstance.ConnectionInstance. Each method returns an integer status
 * code, and NoError comes back right after queuing without waiting for a reply.
 */
using System.Collections.Generic;
using System.Collections.Concurrent;
using BridaFen.PelvetroSDK2.WRDevSoft.Helpers;

using BridaFen.PelvetroSDK2.WRDevSoft.Messages;
using BridaFen.PelvetroSDK2.WRDevSoft.FilterCriteria;


namespace BridaFen.PelvetroSDK2.WRDevSoft.MessageQueueWrapper.Implementation
{
    internal class PTZInput : PelvetroSDK2.API.IPTZ
    {
        /// <summary>
        /// Status codes returned by the PTZ methods: 0 means the request was added to the request
        /// handler, 1 that the unit lacks the capability or the call is not implemented, 2 that the
        /// device is not connected, 3 that a preset id is outside 1 to 16.
        /// </summary>
        private const int NoError = 0;
        private const int UnsupportedCommand = 1;
        private const int NotConnectedToCamera = 2;
        private const int PresetNotFound = 3;

        /// <summary>
        /// Copied once from the video input in the constructor and written into every
        /// VideoControlParameter, so each request addresses that camera.
        /// </summary>
        internal int CameraNumber;
        /// <summary>
        /// Supplies the connection whose DeviceRequestHandler receives every request; it is a
        /// separate reference from deviceConnection, which only answers the connected and
        /// capability checks.
        /// </summary>
        internal VideoInput StreamInstance;

        /// <summary>
        /// One-based ids for presets, tours and macros; the properties below return these same list
        /// instances rather than copies, so a later repopulation is seen through an enumerable
        /// obtained earlier.
        /// </summary>
        private List<int> presetIDs = new List<int>();
        private List<int> tourIds = new List<int>();
        private List<int> macroIds = new List<int>();

        private DeviceConnection deviceConnection;

        /// <summary>
        /// wavelet must not be null, since its camera number is read here and its connection is
        /// used by every method that sends a request; dvmre is only consulted for state and
        /// capabilities.
        /// </summary>
        public PTZInput(DeviceConnection dvmre, VideoInput wavelet)
        {
            this.deviceConnection = dvmre;
            this.StreamInstance = wavelet;
            CameraNumber = wavelet.CameraNumber;
        }


        /// <summary>
        /// Empty until PopulateSupportedPTZIDs runs; LoadPreset and SavePreset accept ids 1 to 16
        /// whatever this list holds.
        /// </summary>
        public IEnumerable<int> SupportedPresetIds
        {
            get { return presetIDs; }
        }

        /// <summary>
        /// Filled only for quad encoders (1 to 16); RunTour does not consult this list.
        /// </summary>
        public IEnumerable<int> SupportedTourIds
        {
            get { return tourIds; }
        }

        public IEnumerable<int> SupportedMacroIds
        {
            get { return macroIds; }
        }

        /// <summary>
        /// Checks run in order: a disconnected device gets NotConnectedToCamera even for an
        /// out-of-range id, and a unit without CameraLoadPreset gets UnsupportedCommand before the
        /// id is looked at.
        /// </summary>
        public int LoadPreset(int presetID)
        {
            if (!deviceConnection.IsDeviceConnected)
                return NotConnectedToCamera;

            if (!deviceConnection.UnitCapabilites.CameraLoadPreset)
                return UnsupportedCommand;


            // Accepts ids 1 through 16 (0x10); 0, negatives and 17 or more return PresetNotFound
            // and send nothing.
            if (presetID > 0 && presetID <= 0x10)
            {
                VideoControlParameter ptzParams = new VideoControlParameter();
                ptzParams.CameraNumber = CameraNumber;
                // Converts the one-based id to the zero-based index carried in Param1: preset 1
                // goes out as 0, preset 16 as 15.
                ptzParams.Param1 = presetID - 1;
                ptzParams.PTZCommand = PTZCommandType.GOTOPRESET;

                //Build the request packet. Send empty array since there are no specific parameters.
                MessageRequest mr = Utility.ConstructMessageRequest(new MessageRequest(), null, null, CommandTypes.PTZ,
                  RequestCommandType.PTZ_GoToPreset, 1, false, "");

                // The camera number, preset index and command reach the request only through this
                // assignment.
                mr.Parameter = ptzParams;

                //Send command to add to request.
                StreamInstance.ConnectionInstance.DeviceRequestHandler.AddToRequestMessage(mr);
                // Returned as soon as the request is added, before any reply from the device.
                return NoError;

            }
            else
            {
                return PresetNotFound;
            }
        }

        /// <summary>
        /// Mirrors LoadPreset in check order, id range and index conversion, but is gated on
        /// CameraSavePreset and sends SETPRESET with PTZ_SetPreset.
        /// </summary>
        public int SavePreset(int presetID)
        {
            if (!deviceConnection.IsDeviceConnected)
                return NotConnectedToCamera;

            if (!deviceConnection.UnitCapabilites.CameraSavePreset)
                return UnsupportedCommand;

            if (presetID > 0 && presetID <= 0x10)
            {
                VideoControlParameter ptzParams = new VideoControlParameter();
                ptzParams.CameraNumber = CameraNumber;
                // Same zero-based conversion as LoadPreset: saving preset 3 sends Param1 = 2.
                ptzParams.Param1 = presetID - 1;
                ptzParams.PTZCommand = PTZCommandType.SETPRESET;
                //Build the request packet. Send empty array since there are no specific parameters.
                MessageRequest mr = Utility.ConstructMessageRequest(new MessageRequest(), null, null, CommandTypes.PTZ,
                  RequestCommandType.PTZ_SetPreset, 1, false, "");

                mr.Parameter = ptzParams;

                //Send command to add to request.
                StreamInstance.ConnectionInstance.DeviceRequestHandler.AddToRequestMessage(mr);
                return NoError;

            }
            else
            {
                return PresetNotFound;
            }
        }

        /// <summary>
        /// Only the connection is checked; a connected device always gets UnsupportedCommand and no
        /// request is built, so AUTOPAN is never sent from here.
        /// </summary>
        public int AutoPan()
        {
            if (!deviceConnection.IsDeviceConnected)
                return NotConnectedToCamera;

            return UnsupportedCommand;
        }

        /// <summary>
        /// tourID is not examined, so any id, including one listed in SupportedTourIds, yields
        /// UnsupportedCommand when connected.
        /// </summary>
        public int RunTour(int tourID)
        {
            if (!deviceConnection.IsDeviceConnected)
                return NotConnectedToCamera;
            return UnsupportedCommand;
        }

        /// <summary>
        /// macroId is ignored the same way; connected devices get UnsupportedCommand and nothing is
        /// sent.
        /// </summary>
        public int RunMacro(int macroId)
        {
            if (!deviceConnection.IsDeviceConnected)
                return NotConnectedToCamera;
            return UnsupportedCommand;
        }


        public int StartPan(API.LeftRightMode mode, int speed)
        {
            if (!deviceConnection.IsDeviceConnected)
                return NotConnectedToCamera;

            if (!deviceConnection.UnitCapabilites.CameraPan)
                return UnsupportedCommand;

            // A new parameter object per call; only camera number, speed and command are set on
            // it.
            VideoControlParameter ptzParams = new VideoControlParameter();
            ptzParams.CameraNumber = CameraNumber;
            // speed goes into the parameter unchanged, with no range check here.
            ptzParams.Speed = speed;

            // Only LEFT selects PANLEFT; any other LeftRightMode value, including an out-of-range
            // cast, selects PANRIGHT.
            ptzParams.PTZCommand = (mode == API.LeftRightMode.LEFT ? PTZCommandType.PANLEFT : PTZCommandType.PANRIGHT);

            // Build the request packet. Send empty array since there are no specific parameters.
            MessageRequest mr = Utility.ConstructMessageRequest(new MessageRequest(), null, null, CommandTypes.PTZ,
              RequestCommandType.PTZ_StartPan, 1, false, "");

            mr.Parameter = ptzParams;

            // Send command to add to request.
            StreamInstance.ConnectionInstance.DeviceRequestHandler.AddToRequestMessage(mr);

            return NoError;
        }

        /// <summary>
        /// Same sequence as StartPan, gated on CameraTilt: UP maps to TILTUP and every other
        /// UpDownMode value to TILTDOWN.
        /// </summary>
        public int StartTilt(API.UpDownMode mode, int speed)
        {
            if (!deviceConnection.IsDeviceConnected)
                return NotConnectedToCamera;

            if (!deviceConnection.UnitCapabilites.CameraTilt)
                return UnsupportedCommand;

            VideoControlParameter ptzParams = new VideoControlParameter();
            ptzParams.CameraNumber = CameraNumber;
            ptzParams.Speed = speed;

            ptzParams.PTZCommand = (mode == API.UpDownMode.UP ? PTZCommandType.TILTUP : PTZCommandType.TILTDOWN);

            // Build the request packet. Send empty array since there are no specific parameters.
            MessageRequest mr = Utility.ConstructMessageRequest(new MessageRequest(), null, null, CommandTypes.PTZ,
              RequestCommandType.PTZ_StartTilt, 1, false, "");

            mr.Parameter = ptzParams;

            // Send command to add to request.
            StreamInstance.ConnectionInstance.DeviceRequestHandler.AddToRequestMessage(mr);

            return NoError;
        }

        /// <summary>
        /// Gated on CameraZoom: IN maps to ZOOMIN, anything else to ZOOMOUT.
        /// </summary>
        public int StartZoom(API.InOutMode mode, int speed)
        {
            if (!deviceConnection.IsDeviceConnected)
                return NotConnectedToCamera;

            if (!deviceConnection.UnitCapabilites.CameraZoom)
                return UnsupportedCommand;

            VideoControlParameter ptzParams = new VideoControlParameter();
            ptzParams.CameraNumber = CameraNumber;
            ptzParams.Speed = speed;

            ptzParams.PTZCommand = (mode == API.InOutMode.IN ? PTZCommandType.ZOOMIN : PTZCommandType.ZOOMOUT);

            // Build the request packet. Send empty array since there are no specific parameters.
            MessageRequest mr = Utility.ConstructMessageRequest(new MessageRequest(), null, null, CommandTypes.PTZ,
              RequestCommandType.PTZ_StartZoom, 1, false, "");

            mr.Parameter = ptzParams;

            // Send command to add to request.
            StreamInstance.ConnectionInstance.DeviceRequestHandler.AddToRequestMessage(mr);

            return NoError;
        }

        public int StartFocus(API.NearFarMode mode, int speed)
        {
            if (!deviceConnection.IsDeviceConnected)
                return NotConnectedToCamera;

            if (!deviceConnection.UnitCapabilites.CameraFocus)
                return UnsupportedCommand;

            VideoControlParameter ptzParams = new VideoControlParameter();
            ptzParams.CameraNumber = CameraNumber;
            ptzParams.Speed = speed;

            // The test here is on FAR, so FAR gives FOCUSFAR and every other value FOCUSNEAR;
            // StopFocus(mode) tests NEAR instead, so a mode that is neither value starts with
            // FOCUSNEAR but stops with STOPFOUCS_FAR.
            ptzParams.PTZCommand = (mode == API.NearFarMode.FAR ? PTZCommandType.FOCUSFAR : PTZCommandType.FOCUSNEAR);

            // Build the request packet. Send empty array since there are no specific parameters.
            MessageRequest mr = Utility.ConstructMessageRequest(new MessageRequest(), null, null, CommandTypes.PTZ,
              RequestCommandType.PTZ_StartFocus, 1, false, "");

            mr.Parameter = ptzParams;

            // Send command to add to request.
            StreamInstance.ConnectionInstance.DeviceRequestHandler.AddToRequestMessage(mr);

            return NoError;
        }

        /// <summary>
        /// Gated on CameraIris: OPEN maps to IRISOPEN, anything else to IRISCLOSE.
        /// </summary>
        public int StartIris(API.OpenCloseMode mode, int speed)
        {

            if (!deviceConnection.IsDeviceConnected)
                return NotConnectedToCamera;

            if (!deviceConnection.UnitCapabilites.CameraIris)
                return UnsupportedCommand;

            VideoControlParameter ptzParams = new VideoControlParameter();
            ptzParams.CameraNumber = CameraNumber;
            ptzParams.Speed = speed;

            ptzParams.PTZCommand = (mode == API.OpenCloseMode.OPEN ? PTZCommandType.IRISOPEN : PTZCommandType.IRISCLOSE);

            // Build the request packet. Send empty array since there are no specific parameters.
            MessageRequest mr = Utility.ConstructMessageRequest(new MessageRequest(), null, null, CommandTypes.PTZ,
              RequestCommandType.PTZ_StartIris, 1, false, "");

            mr.Parameter = ptzParams;

            // Send command to add to request.
            StreamInstance.ConnectionInstance.DeviceRequestHandler.AddToRequestMessage(mr);

            return NoError;
        }

        /// <summary>
        /// Direction-free stop: sends STOPPAN with the same PTZ_StopPan request command as
        /// StopPan(mode), so only PTZCommand tells the two apart; Speed is left unassigned.
        /// </summary>
        public int StopPan()
        {
            if (!deviceConnection.IsDeviceConnected)
                return NotConnectedToCamera;

            if (!deviceConnection.UnitCapabilites.CameraPan)
                return UnsupportedCommand;

            VideoControlParameter ptzParams = new VideoControlParameter();
            ptzParams.CameraNumber = CameraNumber;
            ptzParams.PTZCommand = PTZCommandType.STOPPAN;

            // Build the request packet. Send empty array since there are no specific parameters.
            MessageRequest mr = Utility.ConstructMessageRequest(new MessageRequest(), null, null, CommandTypes.PTZ,
              RequestCommandType.PTZ_StopPan, 1, false, "");

            mr.Parameter = ptzParams;

            // Send command to add to request.
            StreamInstance.ConnectionInstance.DeviceRequestHandler.AddToRequestMessage(mr);

            return NoError;
        }

        /// <summary>
        /// LEFT sends STOPPAN_LEFT; any other value sends STOPPAN_RIGHT.
        /// </summary>
        public int StopPan(API.LeftRightMode mode)
        {
            if (!deviceConnection.IsDeviceConnected)
                return NotConnectedToCamera;

            if (!deviceConnection.UnitCapabilites.CameraPan)
                return UnsupportedCommand;

            VideoControlParameter ptzParams = new VideoControlParameter();
            ptzParams.CameraNumber = CameraNumber;
            ptzParams.PTZCommand = (mode == API.LeftRightMode.LEFT ? PTZCommandType.STOPPAN_LEFT : PTZCommandType.STOPPAN_RIGHT);

            // Build the request packet. Send empty array since there are no specific parameters.
            MessageRequest mr = Utility.ConstructMessageRequest(new MessageRequest(), null, null, CommandTypes.PTZ,
              RequestCommandType.PTZ_StopPan, 1, false, "");

            mr.Parameter = ptzParams;

            // Send command to add to request.
            StreamInstance.ConnectionInstance.DeviceRequestHandler.AddToRequestMessage(mr);

            return NoError;
        }

        /// <summary>
        /// UP sends STOPTILT_UP and any other value STOPTILT_DOWN, under the same PTZ_StopTilt
        /// request command as the direction-free StopTilt.
        /// </summary>
        public int StopTilt(API.UpDownMode mode)
        {
            if (!deviceConnection.IsDeviceConnected)
                return NotConnectedToCamera;

            if (!deviceConnection.UnitCapabilites.CameraTilt)
                return UnsupportedCommand;

            VideoControlParameter ptzParams = new VideoControlParameter();
            ptzParams.CameraNumber = CameraNumber;
            ptzParams.PTZCommand = (mode == API.UpDownMode.UP ? PTZCommandType.STOPTILT_UP : PTZCommandType.STOPTILT_DOWN);

            // Build the request packet. Send empty array since there are no specific parameters.
            MessageRequest mr = Utility.ConstructMessageRequest(new MessageRequest(), null, null, CommandTypes.PTZ,
              RequestCommandType.PTZ_StopTilt, 1, false, "");

            mr.Parameter = ptzParams;

            // Send command to add to request.
            StreamInstance.ConnectionInstance.DeviceRequestHandler.AddToRequestMessage(mr);

            return NoError;
        }

        /// <summary>
        /// Sends the direction-free STOPTILT under the same CameraTilt gate.
        /// </summary>
        public int StopTilt()
        {
            if (!deviceConnection.IsDeviceConnected)
                return NotConnectedToCamera;

            if (!deviceConnection.UnitCapabilites.CameraTilt)
                return UnsupportedCommand;

            VideoControlParameter ptzParams = new VideoControlParameter();
            ptzParams.CameraNumber = CameraNumber;
            ptzParams.PTZCommand = PTZCommandType.STOPTILT;

            // Build the request packet. Send empty array since there are no specific parameters.
            MessageRequest mr = Utility.ConstructMessageRequest(new MessageRequest(), null, null, CommandTypes.PTZ,
              RequestCommandType.PTZ_StopTilt, 1, false, "");

            mr.Parameter = ptzParams;

            // Send command to add to request.
            StreamInstance.ConnectionInstance.DeviceRequestHandler.AddToRequestMessage(mr);

            return NoError;
        }

        /// <summary>
        /// Direction-free STOPZOOM; StopZoom(mode) uses the same PTZ_StopZoom request command.
        /// </summary>
        public int StopZoom()
        {
            if (!deviceConnection.IsDeviceConnected)
                return NotConnectedToCamera;

            if (!deviceConnection.UnitCapabilites.CameraZoom)
                return UnsupportedCommand;

            VideoControlParameter ptzParams = new VideoControlParameter();
            ptzParams.CameraNumber = CameraNumber;
            ptzParams.PTZCommand = PTZCommandType.STOPZOOM;

            // Build the request packet. Send empty array since there are no specific parameters.
            MessageRequest mr = Utility.ConstructMessageRequest(new MessageRequest(), null, null, CommandTypes.PTZ,
              RequestCommandType.PTZ_StopZoom, 1, false, "");

            mr.Parameter = ptzParams;

            // Send command to add to request.
            StreamInstance.ConnectionInstance.DeviceRequestHandler.AddToRequestMessage(mr);

            return NoError;
        }

        /// <summary>
        /// IN sends STOPZOOM_IN, any other value STOPZOOM_OUT.
        /// </summary>
        public int StopZoom(API.InOutMode mode)
        {
            if (!deviceConnection.IsDeviceConnected)
                return NotConnectedToCamera;

            if (!deviceConnection.UnitCapabilites.CameraZoom)
                return UnsupportedCommand;

            VideoControlParameter ptzParams = new VideoControlParameter();
            ptzParams.CameraNumber = CameraNumber;
            ptzParams.PTZCommand = (mode == API.InOutMode.IN ? PTZCommandType.STOPZOOM_IN : PTZCommandType.STOPZOOM_OUT);

            // Build the request packet. Send empty array since there are no specific parameters.
            MessageRequest mr = Utility.ConstructMessageRequest(new MessageRequest(), null, null, CommandTypes.PTZ,
              RequestCommandType.PTZ_StopZoom, 1, false, "");

            mr.Parameter = ptzParams;

            // Send command to add to request.
            StreamInstance.ConnectionInstance.DeviceRequestHandler.AddToRequestMessage(mr);

            return NoError;
        }

        /// <summary>
        /// Direction-free STOPFOUCS under the CameraFocus gate.
        /// </summary>
        public int StopFocus()
        {
            if (!deviceConnection.IsDeviceConnected)
                return NotConnectedToCamera;

            if (!deviceConnection.UnitCapabilites.CameraFocus)
                return UnsupportedCommand;

            VideoControlParameter ptzParams = new VideoControlParameter();
            ptzParams.CameraNumber = CameraNumber;
            ptzParams.PTZCommand = PTZCommandType.STOPFOUCS;

            // Build the request packet. Send empty array since there are no specific parameters.
            MessageRequest mr = Utility.ConstructMessageRequest(new MessageRequest(), null, null, CommandTypes.PTZ,
              RequestCommandType.PTZ_StopFocus, 1, false, "");

            mr.Parameter = ptzParams;

            // Send command to add to request.
            StreamInstance.ConnectionInstance.DeviceRequestHandler.AddToRequestMessage(mr);

            return NoError;
        }

        /// <summary>
        /// Maps NEAR to STOPFOUCS_NEAR and anything else to STOPFOUCS_FAR, the reverse test of
        /// StartFocus.
        /// </summary>
        public int StopFocus(API.NearFarMode mode)
        {
            if (!deviceConnection.IsDeviceConnected)
                return NotConnectedToCamera;

            if (!deviceConnection.UnitCapabilites.CameraFocus)
                return UnsupportedCommand;

            VideoControlParameter ptzParams = new VideoControlParameter();
            ptzParams.CameraNumber = CameraNumber;
            ptzParams.PTZCommand = (mode == API.NearFarMode.NEAR ? PTZCommandType.STOPFOUCS_NEAR : PTZCommandType.STOPFOUCS_FAR);

            // Build the request packet. Send empty array since there are no specific parameters.
            MessageRequest mr = Utility.ConstructMessageRequest(new MessageRequest(), null, null, CommandTypes.PTZ,
              RequestCommandType.PTZ_StopFocus, 1, false, "");

            mr.Parameter = ptzParams;

            // Send command to add to request.
            StreamInstance.ConnectionInstance.DeviceRequestHandler.AddToRequestMessage(mr);

            return NoError;
        }

        /// <summary>
        /// Direction-free STOPIRIS under the CameraIris gate.
        /// </summary>
        public int StopIris()
        {
            if (!deviceConnection.IsDeviceConnected)
                return NotConnectedToCamera;

            if (!deviceConnection.UnitCapabilites.CameraIris)
                return UnsupportedCommand;

            VideoControlParameter ptzParams = new VideoControlParameter();
            ptzParams.CameraNumber = CameraNumber;
            ptzParams.PTZCommand = PTZCommandType.STOPIRIS;

            // Build the request packet. Send empty array since there are no specific parameters.
            MessageRequest mr = Utility.ConstructMessageRequest(new MessageRequest(), null, null, CommandTypes.PTZ,
              RequestCommandType.PTZ_StopIris, 1, false, "");

            mr.Parameter = ptzParams;

            // Send command to add to request.
            StreamInstance.ConnectionInstance.DeviceRequestHandler.AddToRequestMessage(mr);

            return NoError;
        }

        /// <summary>
        /// OPEN sends STOPIRIS_OPEN, any other value STOPIRIS_CLOSE.
        /// </summary>
        public int StopIris(API.OpenCloseMode mode)
        {
            if (!deviceConnection.IsDeviceConnected)
                return NotConnectedToCamera;

            if (!deviceConnection.UnitCapabilites.CameraIris)
                return UnsupportedCommand;

            VideoControlParameter ptzParams = new VideoControlParameter();
            ptzParams.CameraNumber = CameraNumber;
            ptzParams.PTZCommand = (mode == API.OpenCloseMode.OPEN ? PTZCommandType.STOPIRIS_OPEN : PTZCommandType.STOPIRIS_CLOSE);

            // Build the request packet. Send empty array since there are no specific parameters.
            MessageRequest mr = Utility.ConstructMessageRequest(new MessageRequest(), null, null, CommandTypes.PTZ,
              RequestCommandType.PTZ_StopIris, 1, false, "");

            mr.Parameter = ptzParams;

            // Send command to add to request.
            StreamInstance.ConnectionInstance.DeviceRequestHandler.AddToRequestMessage(mr);

            return NoError;
        }

        /// <summary>
        /// Rebuilds the three id lists for a device type; clearing first means repeated calls
        /// replace rather than append, so no id appears twice.
        /// </summary>
        private void PopulateSupportedPTZIDs(API.DeviceType deviceType)
        {
            presetIDs.Clear();
            tourIds.Clear();
            macroIds.Clear();

            // These are hardcoded ids inside the software

            if (deviceType == API.DeviceType.EncoderMpegQuad || deviceType == API.DeviceType.EncoderWaveletQuad)
            {
                // Quad encoders: i runs 0 to 126, adding presets 1 to 127; then tours 1 to 16 and
                // macros 1 to 32.
                for (int i = 0; i < 127; i++)
                    presetIDs.Add(i + 1);

                for (int i = 0; i < 16; i++)
                    tourIds.Add(i + 1);

                for (int i = 0; i < 32; i++)
                    macroIds.Add(i + 1);

                return;
            }

            // The encoders listed here get presets 1 to 32 and no tours or macros; with no default
            // case, any other type keeps all three lists empty.
            switch (deviceType)
            {
                case API.DeviceType.EncoderWavelet:
                case API.DeviceType.CustomEncoderWavelet:
                case API.DeviceType.EncoderWavelet16:
                case API.DeviceType.EncoderMpeg16:
                case API.DeviceType.EncoderMpegSingle:
                    for (int i = 0; i < 32; i++)
                        presetIDs.Add(i + 1);
                    break;
            }
        }
    }
}

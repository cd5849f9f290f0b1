using BridaFen.PelvetroSDK2.API;
using BridaFen.PelvetroSDK2.TeltaLin.Helpers;
using BridaFen.PelvetroSDK2.TeltaLin.FilterCriteria;
using BridaFen.PelvetroSDK2.TeltaLin.Messages;
using BridaFen.PelvetroSDK2.Utilities;
using Logging = BridaFen.PelvetroSDK2.Utilities.Logging;
using System;
using System.Collections.Generic;

namespace BridaFen.PelvetroSDK2.TeltaLin.Implementation
{
    // PTZCOmmand class is used to execute PTZ commands which are required to excute PTZ functions like LoadPreset, AutoPan, RunTour etc.
    internal class PTZ : IPTZ
    {
        #region Instance Data and Constructor

        /// <summary>
        /// Unit camera to which command is sent.
        /// </summary>
        internal int CameraNumber;
        /// <summary>
        /// Video Streamer associated with this instance.
        /// </summary>
        internal VideoStream StreamInstance;
        private DeviceConnection deviceConnection;

        /// <summary>
        /// This field is not set anywhere in this class.
        /// </summary>
        internal PTZCommandType CurrentState;
        private List<int> presetIDs = new List<int>();
        private List<int> tourIds = new List<int>();
        private List<int> macroIds = new List<int>();


        // Constructor
        internal PTZ(VideoStream stream)
        {
            StreamInstance = stream;
            // The supported ID lists are filled from the unit type of the connection at
            // construction time, so they reflect the device as it was when this instance was made
            // and are never refreshed afterwards.
            PopulateSupportedPTZIDs(stream.connectionInstance.UnitType);
            CameraNumber = stream.cameraNumber;
            deviceConnection = stream.connectionInstance;
        }
        #endregion

        #region IPTZ Implementation

        /// <summary>
        /// Gets the supported presets for the connected device.
        /// </summary>
        public IEnumerable<int> SupportedPresetIds
        {
            // This returns the live internal list rather than a copy, so a caller that casts it
            // back to a list can change it.
            get { return presetIDs; }
        }

        /// <summary>
        /// Gets the supported tours for the connected device.
        /// </summary>
        public IEnumerable<int> SupportedTourIds
        {
            get { return tourIds; }
        }

        /// <summary>
        /// Gets the supported macros for the connected device.
        /// </summary>
        public IEnumerable<int> SupportedMacroIds
        {
            get { return macroIds; }
        }

        /// <summary>
        /// Sets the camera to given preset.
        /// </summary>
        /// <param name="presetID">PresetID must be between 1 and 127.</param>
        /// <returns>Returns an SDK Result</returns>
        public int LoadPreset(int presetID)
        {
            // Check whether connected
            if (!deviceConnection.IsDeviceConnected) return 2;
            // Check whether have permission
            if (!deviceConnection.unitCapabilites.CameraLoadPreset) return 1;

            // The range is checked only after the connection and permission checks, so a
            // disconnected unit returns 2 even for an out-of-range preset instead of throwing.
            if (presetID > 127 || presetID < 1)
            {
                // Out-of-range IDs are logged and then thrown rather than returned as a result
                // code, so callers must handle an exception here as well as the 0, 1 and 2
                // results.
                IndexOutOfRangeException ex = new IndexOutOfRangeException("There are only 127 presets (1 through 127) that you can define for your dome.");
                Helpers.Utility.Logging.Add(Logging.VerboseLevel.NORMAL, ex);
                throw ex;
            }

            VideoControlParameter ptzparams = new VideoControlParameter();
            ptzparams.CameraNumber = CameraNumber;
            ptzparams.Param1 = presetID;
            ptzparams.PTZCommand = PTZCommandType.GOTOPRESET;

            // The request is queued at low priority on the device's request handler, so a return
            // value of 0 means it was queued, not that the camera carried it out.
            MessageRequest m = Utility.ConstructMessageRequest(new MessageRequest(), null, null, CommandTypes.PTZ, RequestCommandType.PTZ_GoToPreset, (int)MessagePriority.Low, false, "");
            m.Parameter = ptzparams;
            StreamInstance.connectionInstance.DeviceRequestHandler.AddToRequestMessage(m);
            return 0;
        }

        /// <summary>
        /// Save current position of the camera as a predefined location.
        /// </summary>
        /// <param name="presetID">PresetID must be between 1 and 127.</param>
        /// <returns></returns>
        public int SavePreset(int presetID)
        {
            // Check whether connected to the unit
            if (!deviceConnection.IsDeviceConnected) return 2;
            // Check the permissions
            if (!deviceConnection.unitCapabilites.CameraSavePreset) return 1;

            if (presetID > 127 || presetID < 1)
            {
                IndexOutOfRangeException ex = new IndexOutOfRangeException("There are only 127 presets (1 through 127) that you can define for your dome.");
                Helpers.Utility.Logging.Add(Logging.VerboseLevel.NORMAL, ex);
                throw ex;
            }

            VideoControlParameter ptzparams = new VideoControlParameter();
            ptzparams.CameraNumber = CameraNumber;
            ptzparams.Param1 = presetID;
            ptzparams.PTZCommand = PTZCommandType.SETPRESET;

            MessageRequest m = Utility.ConstructMessageRequest(new MessageRequest(), null, null, CommandTypes.PTZ, RequestCommandType.PTZ_SetPreset, (int)MessagePriority.Low, false, "");
            m.Parameter = ptzparams;
            StreamInstance.connectionInstance.DeviceRequestHandler.AddToRequestMessage(m);
            return 0;
        }


        /// <summary>
        /// Start 360 degree auto panning of the camera.
        /// </summary>
        /// <returns>Returns an SDK Result</returns>
        public int AutoPan()
        {
            // Check whether connected to the unit
            if (!deviceConnection.IsDeviceConnected) return 2;
            // Check the permissions
            if (!deviceConnection.unitCapabilites.CameraAutoPan) return 1;

            VideoControlParameter ptzparams = new VideoControlParameter();
            ptzparams.CameraNumber = CameraNumber;
            ptzparams.PTZCommand = PTZCommandType.AUTOPAN;

            // Auto pan, tours and macros are sent under the advanced PTZ command type, while
            // presets and plain movement use the basic PTZ command type.
            MessageRequest m = Utility.ConstructMessageRequest(new MessageRequest(), null, null, CommandTypes.AdvancedPTZ, RequestCommandType.PTZ_AutoPan, (int)MessagePriority.Low, false, "");
            m.Parameter = ptzparams;
            StreamInstance.connectionInstance.DeviceRequestHandler.AddToRequestMessage(m);
            return 0;
        }


        /// <summary>
        /// Run a predefined tour on the camera.
        /// </summary>
        /// <param name="tourID">TourID must be between 1 and 16.</param>
        /// <returns>Returns an SDK Result</returns>
        public int RunTour(int tourID)
        {
            // Check whether connected to the unit
            if (!deviceConnection.IsDeviceConnected) return 2;
            // Check the permissions
            if (!deviceConnection.unitCapabilites.CameraExecuteTour) return 1;

            if (tourID > 16 || tourID < 1)
            {
                IndexOutOfRangeException ex = new IndexOutOfRangeException("There are only 16 tours (1 through 16) that you can define for your dome.");
                Helpers.Utility.Logging.Add(Logging.VerboseLevel.NORMAL, ex);
                throw ex;
            }

            VideoControlParameter ptzparams = new VideoControlParameter();
            ptzparams.CameraNumber = CameraNumber;
            ptzparams.Param1 = tourID;
            ptzparams.PTZCommand = PTZCommandType.RUNTOUR;

            MessageRequest m = Utility.ConstructMessageRequest(new MessageRequest(), null, null, CommandTypes.AdvancedPTZ, RequestCommandType.PTZ_RunTour, (int)MessagePriority.Low, false, "");
            m.Parameter = ptzparams;
            StreamInstance.connectionInstance.DeviceRequestHandler.AddToRequestMessage(m);
            return 0;
        }

        /// <summary>
        /// Run a macro action on the camera.
        /// </summary>
        /// <param name="macroId">MacroId must be between 1 and 32.</param>
        /// <returns>Returns an SDK Result</returns>
        public int RunMacro(int macroId)
        {
            // Check whether connected to the unit
            if (!deviceConnection.IsDeviceConnected) return 2;
            // Check the permissions
            if (!deviceConnection.unitCapabilites.CameraRunMacro) return 1;

            if (macroId > 32 || macroId < 1)
            {
                IndexOutOfRangeException ex = new IndexOutOfRangeException("There are only 32 macro actions (1 through 32) that you can define for your dome.");
                Helpers.Utility.Logging.Add(Logging.VerboseLevel.NORMAL, ex);
                throw ex;
            }

            VideoControlParameter ptzparams = new VideoControlParameter();
            ptzparams.CameraNumber = CameraNumber;
            ptzparams.Param1 = macroId;
            ptzparams.PTZCommand = PTZCommandType.RUNMACRO;

            MessageRequest m = Utility.ConstructMessageRequest(new MessageRequest(), null, null, CommandTypes.AdvancedPTZ, RequestCommandType.PTZ_RunMacro, (int)MessagePriority.Low, false, "");
            m.Parameter = ptzparams;
            StreamInstance.connectionInstance.DeviceRequestHandler.AddToRequestMessage(m);
            return 0;
        }

        /// <summary>
        /// Start panning camera in a given direction
        /// </summary>
        /// <param name="mode">LeftRightMode.LEFT | LeftRightMode.RIGHT</param>
        /// <param name="speed">Speed of the movement.</param>
        /// <returns>Returns an SDK Result</returns>
        public int StartPan(LeftRightMode mode, int speed)
        {
            // Check whether connected to the unit
            if (!deviceConnection.IsDeviceConnected) return 2;
            // Check the permissions
            if (!deviceConnection.unitCapabilites.CameraPan) return 1;

            VideoControlParameter ptzparams = new VideoControlParameter();
            ptzparams.CameraNumber = CameraNumber;
            ptzparams.Speed = speed;
            // The speed is copied into both Speed and Param1, so whichever of the two fields the
            // message builder reads, it gets the same value.
            ptzparams.Param1 = speed;

            // Any value other than LEFT is sent as a pan to the right.
            if (mode == LeftRightMode.LEFT)
                ptzparams.PTZCommand = PTZCommandType.PANLEFT;
            else
                ptzparams.PTZCommand = PTZCommandType.PANRIGHT;

            MessageRequest m = Utility.ConstructMessageRequest(new MessageRequest(), null, null, CommandTypes.PTZ, RequestCommandType.PTZ_StartPan, (int)MessagePriority.Low, false, "");
            m.Parameter = ptzparams;
            StreamInstance.connectionInstance.DeviceRequestHandler.AddToRequestMessage(m);
            return 0;
        }

        /// <summary>
        /// Start tilting the camera shaft up or down
        /// </summary>
        /// <param name="mode">UpDownMode.UP | UpDownMode.DOWN</param>
        ///<param name="speed">Speed of the movement.</param>
        /// <returns>Returns an SDK Result</returns>
        public int StartTilt(UpDownMode mode, int speed)
        {
            // Check whether connected to the unit
            if (!deviceConnection.IsDeviceConnected) return 2;
            // Check the permissions
            if (!deviceConnection.unitCapabilites.CameraTilt) return 1;

            VideoControlParameter ptzparams = new VideoControlParameter();
            ptzparams.CameraNumber = CameraNumber;
            ptzparams.Speed = speed;
            ptzparams.Param1 = speed;

            // Any value other than UP is sent as a tilt down.
            if (mode == UpDownMode.UP)
                ptzparams.PTZCommand = PTZCommandType.TILTUP;
            else
                ptzparams.PTZCommand = PTZCommandType.TILTDOWN;

            MessageRequest m = Utility.ConstructMessageRequest(new MessageRequest(), null, null, CommandTypes.PTZ, RequestCommandType.PTZ_StartTilt, (int)MessagePriority.Low, false, "");
            m.Parameter = ptzparams;
            StreamInstance.connectionInstance.DeviceRequestHandler.AddToRequestMessage(m);
            return 0;
        }

        /// <summary>
        /// Start zooming the camera to bring subject closer or farther
        /// </summary>
        /// <param name="mode">InOutMode.IN | InOutMode.OUT</param>
        ///<param name="speed">Speed of the movement.</param>
        /// <returns>Returns an SDK Result</returns>
        public int StartZoom(InOutMode mode, int speed)
        {
            // Check whether connected to the unit
            if (!deviceConnection.IsDeviceConnected) return 2;
            // Check the permissions
            if (!deviceConnection.unitCapabilites.CameraZoom) return 1;

            VideoControlParameter ptzparams = new VideoControlParameter();
            ptzparams.CameraNumber = CameraNumber;
            ptzparams.Speed = speed;
            ptzparams.Param1 = speed;

            // Any value other than IN is sent as a zoom out.
            if (mode == InOutMode.IN)
                ptzparams.PTZCommand = PTZCommandType.ZOOMIN;
            else
                ptzparams.PTZCommand = PTZCommandType.ZOOMOUT;

            MessageRequest m = Utility.ConstructMessageRequest(new MessageRequest(), null, null, CommandTypes.PTZ, RequestCommandType.PTZ_StartZoom, (int)MessagePriority.Low, false, "");
            m.Parameter = ptzparams;
            StreamInstance.connectionInstance.DeviceRequestHandler.AddToRequestMessage(m);
            return 0;
        }

        /// <summary>
        /// Start changing camera's focus by bringing object in focus or making it fuzzy
        /// </summary>
        /// <param name="mode">NearFarMode.NEAR | NearFarMode.FAR</param>
        ///<param name="speed">Speed of the movement.</param>
        /// <returns>Returns an SDK Result</returns>
        public int StartFocus(NearFarMode mode, int speed)
        {
            // Check whether connected to the unit
            if (!deviceConnection.IsDeviceConnected) return 2;
            // Check the permissions
            if (!deviceConnection.unitCapabilites.CameraFocus) return 1;

            VideoControlParameter ptzparams = new VideoControlParameter();
            ptzparams.CameraNumber = CameraNumber;
            ptzparams.Speed = speed;
            ptzparams.Param1 = speed;

            // Here FAR is the value that is tested, so any value other than FAR is sent as focus
            // near.
            if (mode == NearFarMode.FAR)
                ptzparams.PTZCommand = PTZCommandType.FOCUSFAR;
            else
                ptzparams.PTZCommand = PTZCommandType.FOCUSNEAR;

            MessageRequest m = Utility.ConstructMessageRequest(new MessageRequest(), null, null, CommandTypes.PTZ, RequestCommandType.PTZ_StartFocus, (int)MessagePriority.Low, false, "");
            m.Parameter = ptzparams;
            StreamInstance.connectionInstance.DeviceRequestHandler.AddToRequestMessage(m);
            return 0;
        }

        /// <summary>
        /// Start auto iris of camera
        /// </summary>
        /// <param name="mode">OpenCloseMode.OPEN | OpenCloseMode.CLOSE</param>
        ///<param name="speed">Speed of the movement.</param>
        /// <returns>Returns an SDK Result</returns>
        public int StartIris(OpenCloseMode mode, int speed)
        {
            // Check whether connected to the unit
            if (!deviceConnection.IsDeviceConnected) return 2;
            // Check the permissions
            if (!deviceConnection.unitCapabilites.CameraIris) return 1;

            VideoControlParameter ptzparams = new VideoControlParameter();
            ptzparams.CameraNumber = CameraNumber;
            ptzparams.Speed = speed;
            ptzparams.Param1 = speed;

            // Any value other than OPEN is sent as iris close.
            if (mode == OpenCloseMode.OPEN)
                ptzparams.PTZCommand = PTZCommandType.IRISOPEN;
            else
                ptzparams.PTZCommand = PTZCommandType.IRISCLOSE;

            MessageRequest m = Utility.ConstructMessageRequest(new MessageRequest(), null, null, CommandTypes.PTZ, RequestCommandType.PTZ_StartIris, (int)MessagePriority.Low, false, "");
            m.Parameter = ptzparams;
            StreamInstance.connectionInstance.DeviceRequestHandler.AddToRequestMessage(m);
            return 0;
        }

        /// <summary>
        /// Stop previously started panning of the camera if not already done.
        /// </summary>
        /// <returns>Returns an SDK Result</returns>
        public int StopPan()
        {
            // Check whether connected to the unit
            if (!deviceConnection.IsDeviceConnected) return 2;
            // Check the permissions
            if (!deviceConnection.unitCapabilites.CameraPan) return 1;

            VideoControlParameter ptzparams = new VideoControlParameter();
            ptzparams.CameraNumber = CameraNumber;
            ptzparams.PTZCommand = PTZCommandType.STOPPAN;

            MessageRequest m = Utility.ConstructMessageRequest(new MessageRequest(), null, null, CommandTypes.PTZ, RequestCommandType.PTZ_StopPan, (int)MessagePriority.Low, false, "");
            m.Parameter = ptzparams;
            StreamInstance.connectionInstance.DeviceRequestHandler.AddToRequestMessage(m);
            return 0;
        }

        /// <summary>
        /// Stop previously started panning of the camera in a given direction if not already done.
        /// </summary>
        /// <param name="mode">LeftRightMode.LEFT | LeftRightMode.RIGHT</param>
        /// <returns>Returns an SDK Result</returns>
        public int StopPan(LeftRightMode mode)
        {
            // Check whether connected to the unit
            if (!deviceConnection.IsDeviceConnected) return 2;
            // Check the permissions
            if (!deviceConnection.unitCapabilites.CameraPan) return 1;

            VideoControlParameter ptzparams = new VideoControlParameter();
            ptzparams.CameraNumber = CameraNumber;

            // The directional stop pan uses the same request type as the plain stop pan and
            // differs only in the PTZ command it carries.
            if (mode == LeftRightMode.LEFT)
                ptzparams.PTZCommand = PTZCommandType.STOPPAN_LEFT;
            else
                ptzparams.PTZCommand = PTZCommandType.STOPPAN_RIGHT;

            MessageRequest m = Utility.ConstructMessageRequest(new MessageRequest(), null, null, CommandTypes.PTZ, RequestCommandType.PTZ_StopPan, (int)MessagePriority.Low, false, "");
            m.Parameter = ptzparams;
            StreamInstance.connectionInstance.DeviceRequestHandler.AddToRequestMessage(m);
            return 0;
        }


        /// <summary>
        /// Stop previously started tilting the camera up or down if not already done.
        /// </summary>
        ///<param name="mode">UpDownMode.UP | UpDownMode.DOWN</param>
        /// <returns>Returns an SDK Result</returns>
        public int StopTilt(UpDownMode mode)
        {
            // Check whether connected to the unit
            if (!deviceConnection.IsDeviceConnected) return 2;
            // Check the permissions
            if (!deviceConnection.unitCapabilites.CameraTilt) return 1;

            VideoControlParameter ptzparams = new VideoControlParameter();
            ptzparams.CameraNumber = CameraNumber;

            if (mode == UpDownMode.UP)
                ptzparams.PTZCommand = PTZCommandType.STOPTILT_UP;
            else
                ptzparams.PTZCommand = PTZCommandType.STOPTILT_DOWN;

            MessageRequest m = Utility.ConstructMessageRequest(new MessageRequest(), null, null, CommandTypes.PTZ, RequestCommandType.PTZ_StopTilt, (int)MessagePriority.Low, false, "");
            m.Parameter = ptzparams;
            StreamInstance.connectionInstance.DeviceRequestHandler.AddToRequestMessage(m);

            return 0;
        }

        /// <summary>
        /// Stop previously started tilting the camera up or down if not already done.
        /// </summary>
        /// <returns>Returns an SDK Result</returns>
        public int StopTilt()
        {
            // Check whether connected to the unit
            if (!deviceConnection.IsDeviceConnected) return 2;
            // Check the permissions
            if (!deviceConnection.unitCapabilites.CameraTilt) return 1;

            VideoControlParameter ptzparams = new VideoControlParameter();
            ptzparams.CameraNumber = CameraNumber;
            ptzparams.PTZCommand = PTZCommandType.STOPTILT;

            MessageRequest m = Utility.ConstructMessageRequest(new MessageRequest(), null, null, CommandTypes.PTZ, RequestCommandType.PTZ_StopTilt, (int)MessagePriority.Low, false, "");
            m.Parameter = ptzparams;
            StreamInstance.connectionInstance.DeviceRequestHandler.AddToRequestMessage(m);

            return 0;
        }

        /// <summary>
        /// Stop previously started zooming the camera in or out if not already done.
        /// </summary>
        /// <returns>Returns an SDK Result</returns>
        public int StopZoom()
        {
            // Check whether connected to the unit
            if (!deviceConnection.IsDeviceConnected) return 2;
            // Check the permissions
            if (!deviceConnection.unitCapabilites.CameraZoom) return 1;

            VideoControlParameter ptzparams = new VideoControlParameter();
            ptzparams.CameraNumber = CameraNumber;
            ptzparams.PTZCommand = PTZCommandType.STOPZOOM;

            MessageRequest m = Utility.ConstructMessageRequest(new MessageRequest(), null, null, CommandTypes.PTZ, RequestCommandType.PTZ_StopZoom, (int)MessagePriority.Low, false, "");
            m.Parameter = ptzparams;
            StreamInstance.connectionInstance.DeviceRequestHandler.AddToRequestMessage(m);

            return 0;
        }

        /// <summary>
        /// Stop previously started zooming the camera in or out if not already done.
        /// </summary>
        ///<param name="mode">InOutMode.IN | InOutMode.OUT</param>
        /// <returns>Returns an SDK Result</returns>
        public int StopZoom(InOutMode mode)
        {
            // Check whether connected to the unit
            if (!deviceConnection.IsDeviceConnected) return 2;
            // Check the permissions
            if (!deviceConnection.unitCapabilites.CameraZoom) return 1;

            VideoControlParameter ptzparams = new VideoControlParameter();
            ptzparams.CameraNumber = CameraNumber;

            if (mode == InOutMode.IN)
                ptzparams.PTZCommand = PTZCommandType.STOPZOOM_IN;
            else
                ptzparams.PTZCommand = PTZCommandType.STOPZOOM_OUT;

            MessageRequest m = Utility.ConstructMessageRequest(new MessageRequest(), null, null, CommandTypes.PTZ, RequestCommandType.PTZ_StopZoom, (int)MessagePriority.Low, false, "");
            m.Parameter = ptzparams;
            StreamInstance.connectionInstance.DeviceRequestHandler.AddToRequestMessage(m);

            return 0;
        }

        /// <summary>
        /// Stop previously started  changing camera's focus by bringing object in focus or makes it fuzzy if not already done.
        /// </summary>
        /// <returns>Returns an SDK Result</returns>
        public int StopFocus()
        {
            // Check whether connected to the unit
            if (!deviceConnection.IsDeviceConnected) return 2;
            // Check the permissions
            if (!deviceConnection.unitCapabilites.CameraFocus) return 1;

            VideoControlParameter ptzparams = new VideoControlParameter();
            ptzparams.CameraNumber = CameraNumber;
            ptzparams.PTZCommand = PTZCommandType.STOPFOUCS;

            MessageRequest m = Utility.ConstructMessageRequest(new MessageRequest(), null, null, CommandTypes.PTZ, RequestCommandType.PTZ_StopFocus, (int)MessagePriority.Low, false, "");
            m.Parameter = ptzparams;
            StreamInstance.connectionInstance.DeviceRequestHandler.AddToRequestMessage(m);

            return 0;
        }

        /// <summary>
        /// Stop previously started  changing camera's focus by bringing object in focus or makes it fuzzy if not already done.
        /// </summary>
        ///<param name="mode">NearFarMode.NEAR | NearFarMode.FAR</param>
        /// <returns>Returns an SDK Result</returns>
        public int StopFocus(NearFarMode mode)
        {
            // Check whether connected to the unit
            if (!deviceConnection.IsDeviceConnected) return 2;
            // Check the permissions
            if (!deviceConnection.unitCapabilites.CameraFocus) return 1;

            VideoControlParameter ptzparams = new VideoControlParameter();
            ptzparams.CameraNumber = CameraNumber;

            // Any value other than NEAR is sent as a stop of far focus.
            if (mode == NearFarMode.NEAR)
                ptzparams.PTZCommand = PTZCommandType.STOPFOUCS_NEAR;
            else
                ptzparams.PTZCommand = PTZCommandType.STOPFOUCS_FAR;

            MessageRequest m = Utility.ConstructMessageRequest(new MessageRequest(), null, null, CommandTypes.PTZ, RequestCommandType.PTZ_StopFocus, (int)MessagePriority.Low, false, "");
            m.Parameter = ptzparams;
            StreamInstance.connectionInstance.DeviceRequestHandler.AddToRequestMessage(m);

            return 0;
        }

        /// <summary>
        /// Stop previously auto iris by closing/opening the camera lens if not already done
        /// </summary>
        /// <returns>Returns an SDK Result</returns>
        public int StopIris()
        {
            // Check whether connected to the unit
            if (!deviceConnection.IsDeviceConnected) return 2;
            // Check the permissions
            if (!deviceConnection.unitCapabilites.CameraIris) return 1;

            VideoControlParameter ptzparams = new VideoControlParameter();
            ptzparams.CameraNumber = CameraNumber;
            ptzparams.PTZCommand = PTZCommandType.STOPIRIS;

            MessageRequest m = Utility.ConstructMessageRequest(new MessageRequest(), null, null, CommandTypes.PTZ, RequestCommandType.PTZ_StopIris, (int)MessagePriority.Low, false, "");
            m.Parameter = ptzparams;
            StreamInstance.connectionInstance.DeviceRequestHandler.AddToRequestMessage(m);

            return 0;
        }


        /// <summary>
        /// Stop previously started auto iris by closing/opening the camera lens if not already done
        /// </summary>
        ///<param name="mode">OpenCloseMode.OPEN | OpenCloseMode.CLOSE</param>
        /// <returns>Returns an SDK Result</returns>
        public int StopIris(OpenCloseMode mode)
        {
            // Check whether connected to the unit
            if (!deviceConnection.IsDeviceConnected) return 2;
            // Check the permissions
            if (!deviceConnection.unitCapabilites.CameraIris) return 1;

            VideoControlParameter ptzparams = new VideoControlParameter();
            ptzparams.CameraNumber = CameraNumber;

            if (mode == OpenCloseMode.OPEN)
                ptzparams.PTZCommand = PTZCommandType.STOPIRIS_OPEN;
            else
                ptzparams.PTZCommand = PTZCommandType.STOPIRIS_CLOSE;

            MessageRequest m = Utility.ConstructMessageRequest(new MessageRequest(), null, null, CommandTypes.PTZ, RequestCommandType.PTZ_StopIris, (int)MessagePriority.Low, false, "");
            m.Parameter = ptzparams;
            StreamInstance.connectionInstance.DeviceRequestHandler.AddToRequestMessage(m);

            return 0;
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// This fills the preset, tour and macro lists reported by the Supported*Ids properties. It
        /// has no effect on the range checks done in the command methods.
        /// </summary>
        private void PopulateSupportedPTZIDs(DeviceType deviceType)
        {
            // Clearing first means a repeated call never leaves duplicate IDs in the lists.
            presetIDs.Clear();
            tourIds.Clear();
            macroIds.Clear();

            // These two unit types get the full ranges that the command methods accept: presets 1
            // to 127, tours 1 to 16 and macros 1 to 32.
            if (deviceType == DeviceType.DVMRe10 || deviceType == DeviceType.DVMRe9)
            {
                for (int index = 0; index < 127; index++)
                {
                    presetIDs.Add(index + 1);
                }
                for (int index = 0; index < 16; index++)
                {
                    tourIds.Add(index + 1);
                }
                for (int index = 0; index < 32; index++)
                {
                    macroIds.Add(index + 1);
                }
                return;
            }
            switch (deviceType)
            {
                // These unit types list only presets 1 to 32, and their tour and macro lists stay
                // empty. The command methods still accept presets up to 127, so these lists do not
                // limit what can be sent.
                case DeviceType.DVM5:
                case DeviceType.DVM2400:
                case DeviceType.DVM2482FRe:
                case DeviceType.DVMRe5:
                case DeviceType.DVMRe6:
                case DeviceType.DVMRe7:
                case DeviceType.DVMRe8:
                    for (int index = 0; index < 32; index++)
                    {
                        presetIDs.Add(index + 1);
                    }
                    break;
                // Any other unit type leaves all three lists empty because they were cleared
                // above, so callers see no supported IDs at all.
                default:
                    return;
            }
        }
        #endregion        
    }
}

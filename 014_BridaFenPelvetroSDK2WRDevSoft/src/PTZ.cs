using BridaFen.PelvetroSDK2.API;
using System.Windows.Forms;
using AxWRControlDev;

namespace BridaFen.PelvetroSDK2.WRDevSoft
{
    /// <summary>
    /// Wraps the recorder control's single PTZ entry point, Send_PTZ_Command(motor, command,
    /// speed); every Stop method resends the command its Do method last sent, with the motor flag
    /// cleared.
    /// </summary>
    public class PTZ
    {
        /// <summary>
        /// Remembered across calls so a Stop method can repeat the direction its Do method chose;
        /// it stays 0 until a Do method runs.
        /// </summary>
        private int _commandType;
        private AxWaveletReader _wrDevControlConnect;
        private Wavelet _wavelet;
        /// <summary>
        /// Motor Status
        /// </summary>
        private enum MotorState
        {
            Off = 0,
            On = 1
        }

        /// <summary>
        /// Pan tilt and zoom commands
        /// </summary>
        private enum PTZCommand
        {
            /// <summary>
            /// The numeric values are sent unchanged as the command argument, so they must match
            /// what the control expects; 10 to 12 are unused here.
            /// </summary>
            PanLeft = 0, PanRight = 1, TiltUp = 2, TiltDown = 3, ZoomIn = 4, ZoomOut = 5,
            FocusNear = 6, FocusFar = 7, IrisOpen = 8, IrisClose = 9, SetPreset = 13, GotoPreset = 14
        };

        /// <summary>
        /// To hold the speed for Pan Tilt and zoom commands
        /// </summary>
        private short _speed = 9;

        /// <summary>
        /// Takes the normal-connection control from the DVMRe at construction, so a later change of
        /// control on the DVMRe is not seen here.
        /// </summary>
        public PTZ(DVMRe dvmre, Wavelet wavelet)
        {
            _wrDevControlConnect = dvmre.GetWRDevNormal();      
            _wavelet = wavelet;
        }


        /// <summary>
        /// The setter narrows to short with no range check, so a value above 32767 wraps around
        /// instead of being clamped.
        /// </summary>
        public int Speed
        {
            get
            {
                return _speed;
            }
            set
            {
                _speed = (short)value;
            }
        }
        /// <summary>
        /// Function to handle Pan command
        /// </summary>
        /// <returns></returns>
        public bool DoPan(int CommandType, int Speed)//PTZ
        {
            //to inform the wavelet for PTZ activity
            _wavelet.PTZClicked();

            // The control takes every argument by ref, so even constants must sit in locals; the
            // same holds for _speed, which is why the field itself is passed.
            short motor = (short)MotorState.On;
            short command = (short)PTZCommand.PanLeft;
            short moveToRight = (short)PTZCommand.PanRight;

            // Mouse pans left and keyboard pans right; any other command type sends nothing but
            // the method still returns true and the type is still stored.
            this._commandType = CommandType;
            this.Speed = Speed;

            if (_commandType == (int)API.CommandType.Mouse)
            {
                this._wrDevControlConnect.Send_PTZ_Command(ref motor, ref command, ref _speed);
            }
            else if (_commandType == (int)API.CommandType.KeyBoard)
            {
                //to pan the camera to the right
                this._wrDevControlConnect.Send_PTZ_Command(ref motor, ref moveToRight, ref _speed);
            }

            return true;
        }

        /// <summary>
        /// Function to handle StopPan command
        /// </summary>
        /// <returns></returns>
        public bool StopPan()//StopPTZ
        {
            // Stopping sends the same command with the motor off; when the stored type is neither
            // Mouse nor KeyBoard, including before any Do call, nothing is sent.
            short motorOff = (short)MotorState.Off;
            short command = (short)PTZCommand.PanLeft;
            short moveToRight = (short)PTZCommand.PanRight;

            if (_commandType == (int)API.CommandType.Mouse)
            {
                this._wrDevControlConnect.Send_PTZ_Command(ref motorOff, ref command, ref _speed);
            }
            else if (_commandType == (int)API.CommandType.KeyBoard)
            {
                //to stop panning the camera to the right
                this._wrDevControlConnect.Send_PTZ_Command(ref motorOff, ref moveToRight, ref _speed);
            }
           
            return true;
        }

        /// <summary>
        /// Function to handle Tilt command
        /// </summary>
        /// <returns></returns>
        public bool DoTilt(int CommandType, int Speed)//PTZ
        {
            //to inform the wavelet for PTZ activity
            _wavelet.PTZClicked();
           
            short motor = (short)MotorState.On;
            short tiltUp = (short)PTZCommand.TiltUp;
            short titlDown = (short)PTZCommand.TiltDown;

            // Mouse tilts up and keyboard tilts down; the command type picks the direction, not
            // the input device alone.
            this._commandType = CommandType;
            this.Speed = Speed;

            if (_commandType == (int)API.CommandType.Mouse)
            {
                this._wrDevControlConnect.Send_PTZ_Command(ref motor, ref tiltUp, ref _speed);
            }
            else if (_commandType == (int)API.CommandType.KeyBoard)
            {
                //to tilt downward in keyboard case
                this._wrDevControlConnect.Send_PTZ_Command(ref motor, ref titlDown, ref _speed);
            }
           
            return true;
        }

        /// <summary>
        /// Function to handle StopTilt command
        /// </summary>
        /// <returns></returns>
        public bool StopTilt()//StopPTZ
        {
            short motorOff = (short)MotorState.Off;
            short tiltUp = (short)PTZCommand.TiltUp;
            short titlDown = (short)PTZCommand.TiltDown;

            if (_commandType == (int)API.CommandType.Mouse)
            {
                this._wrDevControlConnect.Send_PTZ_Command(ref motorOff, ref tiltUp, ref _speed);
            }
            else if (_commandType == (int)API.CommandType.KeyBoard)
            {
                //to stop tilting downward in keyboard case
                this._wrDevControlConnect.Send_PTZ_Command(ref motorOff, ref titlDown, ref _speed);
            }
           
            return true;
        }

        /// <summary>
        /// Function to handle Zoom command
        /// </summary>
        /// <returns></returns>
        public bool DoZoom(int CommandType, int Speed)//PTZ
        {
            //to inform the wavelet for PTZ activity
            _wavelet.PTZClicked();
            
            short motor = (short)MotorState.On;
            short zoomIn = (short)PTZCommand.ZoomIn;
            short zoomOut = (short)PTZCommand.ZoomOut;

            // Mouse zooms in and keyboard zooms out.
            this._commandType = CommandType;
            this.Speed = Speed;

            if (_commandType == (int)API.CommandType.Mouse)
            {
                //to zoom in for Mouse command
                this._wrDevControlConnect.Send_PTZ_Command(ref motor, ref zoomIn, ref _speed);
            }
            else if (_commandType == (int)API.CommandType.KeyBoard)
            {
                //to zoom out for KeyBord command
                this._wrDevControlConnect.Send_PTZ_Command(ref motor, ref zoomOut, ref _speed);
            }

            return true;
        }

        /// <summary>
        /// Function to handle StopZoom command
        /// </summary>
        /// <returns></returns>
        public bool StopZoom()//StopPTZ
        {
            short motorOff = (short)MotorState.Off;
            short zoomIn = (short)PTZCommand.ZoomIn;
            short zoomOut = (short)PTZCommand.ZoomOut;

            // Must resend the direction chosen by DoZoom, so do not change _commandType between
            // the two calls.
            if (_commandType == (int)API.CommandType.Mouse)
            {
                this._wrDevControlConnect.Send_PTZ_Command(ref motorOff, ref zoomIn, ref _speed);
            }
            else if (_commandType == (int)API.CommandType.KeyBoard)
            {
                this._wrDevControlConnect.Send_PTZ_Command(ref motorOff, ref zoomOut, ref _speed);
            }
           
            return true;
        }

        /// <summary>
        /// Function to handle Focus command
        /// </summary>
        /// <returns></returns>
        public bool DoFocus(int CommandType, int Speed)//PTZ
        {
            //to inform the wavelet for PTZ activity
            _wavelet.PTZClicked();
           
            short motor = (short)MotorState.On;
            short focusNear = (short)PTZCommand.FocusNear;
            short focusFar = (short)PTZCommand.FocusFar;
            
            // Speed is stored before the command type here, unlike pan, tilt and zoom; the order
            // makes no difference because both are set before the send.
            this.Speed = Speed;
            this._commandType = CommandType;

            // Mouse focuses near and keyboard focuses far.
            if (_commandType == (int)API.CommandType.Mouse)
            {
                //to focus near for Mouse command
                this._wrDevControlConnect.Send_PTZ_Command(ref motor, ref focusNear, ref _speed);
            }
            else if (_commandType == (int)API.CommandType.KeyBoard)
            {
                //to focus far for KeyBord command
                this._wrDevControlConnect.Send_PTZ_Command(ref motor, ref focusFar, ref _speed);
            }
           
            return true;
        }

        /// <summary>
        /// Function to handle StopFocus command
        /// </summary>
        /// <returns></returns>
        public bool StopFocus()//StopPTZ
        {
            short motorOff = (short)MotorState.Off;
            short focusNear = (short)PTZCommand.FocusNear;
            short focusFar = (short)PTZCommand.FocusFar;

            if (_commandType == (int)API.CommandType.Mouse)
            {
                this._wrDevControlConnect.Send_PTZ_Command(ref motorOff, ref focusNear, ref _speed);
            }
            else if (_commandType == (int)API.CommandType.KeyBoard)
            {
                this._wrDevControlConnect.Send_PTZ_Command(ref motorOff, ref focusFar, ref _speed);
            }
            
            return true;
        }

        /// <summary>
        /// Function to handle Iris command
        /// </summary>
        /// <returns></returns>
        public bool DoIris(int CommandType, int Speed)//PTZ
        {
            //to inform the wavelet for PTZ activity
            _wavelet.PTZClicked();
                        
            short motor = (short)MotorState.On;
            short irisOpen = (short)PTZCommand.IrisOpen;
            short irisClose = (short)PTZCommand.IrisClose;

            this.Speed = Speed;
            this._commandType = CommandType;

            // Mouse opens the iris and keyboard closes it.
            if (_commandType == (int)API.CommandType.Mouse)
            {
                //to open the iris for Mouse command
                this._wrDevControlConnect.Send_PTZ_Command(ref motor, ref irisOpen, ref _speed);
            }
            else if (_commandType == (int)API.CommandType.KeyBoard)
            {
                //to close the iris for KeyBord command
                this._wrDevControlConnect.Send_PTZ_Command(ref motor, ref irisClose, ref _speed);
            }
           
            return true;
        }

        /// <summary>
        /// Function to handle StopIris command
        /// </summary>
        /// <returns></returns>
        public bool StopIris()//StopPTZ
        {
            short motorOff = (short)MotorState.Off;
            short irisOpen = (short)PTZCommand.IrisOpen;
            short irisClose = (short)PTZCommand.IrisClose;

            if (_commandType == (int)API.CommandType.Mouse)
            {
                this._wrDevControlConnect.Send_PTZ_Command(ref motorOff, ref irisOpen, ref _speed);
            }
            else if (_commandType == (int)API.CommandType.KeyBoard)
            {
                this._wrDevControlConnect.Send_PTZ_Command(ref motorOff, ref irisClose, ref _speed);
            }
           
            return true;
        }

        /// <summary>
        /// Function to handle Preset command
        /// </summary>
        /// <returns></returns>
        public bool DoPreset(int CommandType, int PresetNumber)//PTZ
        {
            //to inform the wavelet for PTZ activity
            _wavelet.PTZClicked();

            // 1 matches MotorState.On. The preset number goes where speed goes in the other
            // commands, and _speed is neither read nor changed.
            short motor = 1;
            short setPreset = (short)PTZCommand.SetPreset;
            short gotoPreset = (short)PTZCommand.GotoPreset;
            // Narrowed to short with no check, so for example 70000 becomes 4464.
            short pre = (short)PresetNumber;

            // Mouse saves the current position to the preset and keyboard moves to it. No
            // StopPreset exists, but the stored type is still overwritten and later Stop calls
            // read it.
            this._commandType = (int)CommandType;

            if (_commandType == (int)API.CommandType.Mouse)
            {
                //to set the preset for Mouse command
                this._wrDevControlConnect.Send_PTZ_Command(ref motor, ref setPreset, ref pre);
            }
            else if (_commandType == (int)API.CommandType.KeyBoard)
            {
                //to go to the preset for KeyBord command
                this._wrDevControlConnect.Send_PTZ_Command(ref motor, ref gotoPreset, ref pre);
            }
            
            return true;
        }
        
    }
}

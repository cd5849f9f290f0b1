/*
 * Lists PTZ commands as an internal enumeration, numbered implicitly from PANLEFT = 0 to RUNMACRO
 * = 38.
 */
namespace BridaFen.PelvetroSDK2.TeltaLin
{
	internal enum PTZCommandType
	{
		PANLEFT = 0,
		PANRIGHT ,
		TILTUP,
		TILTDOWN,
		ZOOMIN,
		ZOOMOUT,
		FOCUSNEAR,
		FOCUSFAR,
		IRISOPEN,
		IRISCLOSE,
		/// <summary>
		/// UNDEFINED is 10 and sits between the iris commands and SETPRESET, so inserting a member
		/// before it shifts every later value.
		/// </summary>
		UNDEFINED,
		SETPRESET,
		GOTOPRESET,
		AUTOZOOMIN,
		RETURNPREVIOUS,
		ZOOMALL,
		NUDGETOP,
		NUDGEBOTTOM,
		NUDGELEFT,
		NUDGERIGHT,
		AUTOSLEW,
		STOPPAN,
		STOPPAN_LEFT,
		STOPPAN_RIGHT,
		STOPTILT,
		STOPTILT_UP,
		STOPTILT_DOWN,
		STOPZOOM,
		STOPZOOM_IN,
		STOPZOOM_OUT,
		STOPFOUCS,
		STOPFOUCS_NEAR,
		STOPFOUCS_FAR,
		STOPIRIS,
		STOPIRIS_OPEN,
		STOPIRIS_CLOSE,
		AUTOPAN,
		RUNTOUR,
		RUNMACRO
	}
}

/*
 * PTZ actions placed in VideoControlParameter.PTZCommand by PTZInput; movements come in pairs
 * picked by a mode argument, and each stop has a direction-free and two directional forms. Members
 * take implicit values from 0 in declaration order.
 */
namespace BridaFen.PelvetroSDK2.WRDevSoft
{
    enum PTZCommandType
    {
        PANLEFT,
        PANRIGHT,
        TILTUP,
        TILTDOWN,
        ZOOMIN,
        ZOOMOUT,
        FOCUSNEAR,
        FOCUSFAR,
        IRISOPEN,
        IRISCLOSE,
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
        RUNMACRO,
    }
}

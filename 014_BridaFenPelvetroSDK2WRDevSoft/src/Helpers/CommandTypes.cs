using BridaFen.PelvetroSDK2.WRDevSoft.Messages;
using BridaFen.PelvetroSDK2.WRDevSoft.FilterCriteria;

namespace BridaFen.PelvetroSDK2.WRDevSoft.Helpers
{
    #region Command Types
    /// <summary>
    /// Specifies the type of message being sent over to the server from the client.
    /// </summary>
    public enum CommandTypes
    {
        /// <summary>
        /// Connection commands.
        /// </summary>
        Connection,

        /// <summary>
        /// Video control command.
        /// </summary>
        Video,

        /// <summary>
        /// PTZ control commands.
        /// </summary>
        PTZ,

        /// <summary>
        /// Search parameters.
        /// </summary>
        Search,

        /// <summary>
        /// These members have no explicit values, so their numbers follow Search in order; adding
        /// or moving one shifts Configuration and Recording too.
        /// </summary>
        DiskAnalysis,
        DeviceCommands,
        AsynchronousCommands,
        BiDirectional,
        /// <summary>
        /// The member keeps its spelling as given; renaming it breaks callers.
        /// </summary>
        AdvancedHeath,
        DiskAction,

        /// <summary>
        /// Configuration commands.
        /// </summary>
        Configuration,

        /// <summary>
        /// Recording command.
        /// </summary>
        Recording,
    }
    #endregion
}

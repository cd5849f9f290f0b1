namespace BridaFen.PelvetroSDK2.API
{
    /// <summary>
    /// ImageQuality settings for JPEG2000 Hosting mode (VideoInput Interface)
    /// </summary>
    public enum ImageQualityType
    {
        /// <summary>
        /// ImagesQuality large
        /// </summary>
        Large = 0,

        /// <summary>
        /// ImagesQuality compact
        /// </summary>
        Compact = 1,

        /// <summary>
        /// ImagesQuality medium
        /// </summary>
        Medium = 2,

        /// <summary>
        /// ImagesQuality small
        /// </summary>
        Small = 3,

        /// <summary>
        /// ImagesQuality tiny
        /// </summary>
        Tiny = 4,

        /// <summary>
        /// ImagesQuality no data
        /// </summary>
        NoData = 6,
        Poor = 7,
        Acceptable,
        Good,
        Better,
        Best,
        Manual
    }
}

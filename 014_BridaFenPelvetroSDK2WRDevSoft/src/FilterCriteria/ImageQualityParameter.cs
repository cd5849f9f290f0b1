/*
 * Parameter object pairing an image quality type with an image color type; the constructor sets
 * both together, and both remain public fields.
 */
using BridaFen.PelvetroSDK2.API;

namespace BridaFen.PelvetroSDK2.WRDevSoft.FilterCriteria
{
    internal class ImageQualityParameter : GenericParameter
    {
        public ImageQualityType QualityType;
        public ImageColorType ColorType;

        public ImageQualityParameter(ImageQualityType quality, ImageColorType color)
        {
            QualityType = quality;
            ColorType = color;
        }
    }
}

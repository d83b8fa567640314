/*
 * Declares five enumerations nested in an otherwise empty class, naming choices of equation type,
 * linear or step mode, absolute or relative values, file formats and image types; none carries
 * behaviour.
 */
namespace LaserScanning
{
    public class CommonEnums
    {
        public CommonEnums() { }

        /// <summary>
        /// Members number from 0 in declaration order, so OWN_SETTINGS is 0 and QUADRATIC_POS is 3.
        /// </summary>
        public enum Linear_Equation_Type
        {
            /// <summary>
            /// according to user defined histogram
            /// </summary>
            OWN_SETTINGS,
            NORMAL_LINEAR,
            QUADRATIC_NEG,
            QUADRATIC_POS
        }

        public enum Linear_Stepp_Type
        {
            LINEAR,
            STEPP
        }

        public enum Absolut_Relativ_Type
        {
            ABSOLUT,
            RELATIV
        }

        public enum ObjectImageFileFormats
        {
            ocd,
            shp,
            tif,
            jpg,
            gif,
            png,
            bmp
        }

        public enum ObjectImageTypes
        {
            Contour,
            Cliff,
            PointClassImage,
            IntensityImage,
            SlopeImage,
            ReliefImage,
            ObjectHeightImage,
            ObjectDensityImage
        }
    }
}

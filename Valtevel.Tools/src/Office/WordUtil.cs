/*
 * Converts lengths among points, inches, centimeters, picas, twips, eighth points, half points and
 * EMUs, using the point as the hub unit: each unit has a public static decimal factor, and each
 * method pair multiplies by it or divides by it. Inch and centimeter also convert directly. All
 * factors are mutable, so reassigning one changes every conversion that reads it.
 */
namespace Valtevel.Tools.Office
{
    public static class WordUtil
    {
        /// <summary>
        /// 1 inch = 72 point
        /// </summary>
        public static decimal PointPerInch = 72;

        public static decimal InchToPoint(decimal inch)
        {
            // For example, 1.5 inches times 72 gives 108 points.
            return inch * PointPerInch;
        }

        public static decimal PointToInch(decimal point)
        {
            // Decimal division throws DivideByZeroException if PointPerInch has been set to zero.
            return point / PointPerInch;
        }

        /// <summary>
        /// 1 cm = 28.346455 point
        /// </summary>
        public static decimal CentimeterPerInch = (decimal)2.54;
        /// <summary>
        /// Computed once during type initialization, as 72 / 2.54, about 28.3465. Later changes to
        /// either input leave it stale. Because field initializers run in textual order, both
        /// inputs must stay declared above this line.
        /// </summary>
        public static decimal PointsPerCentimeter = PointPerInch / CentimeterPerInch;

        public static decimal CmToPoint(decimal cm)
        {
            // For example, 2 cm gives about 56.69 points.
            return cm * PointsPerCentimeter;
        }

        public static decimal PointToCm(decimal point)
        {
            return point / PointsPerCentimeter;
        }

        public static decimal PicePoints = 12;

        public static decimal PointToPica(decimal point)
        {
            return point / PicePoints;
        }

        public static decimal PicaToPoint(decimal pica)
        {
            return pica * PicePoints;
        }

        public static decimal TwipPoints = 20;

        public static decimal EigthPoints = 8;

        public static decimal PointToEigthPoint(decimal point)
        {
            // For example, 10 points gives 80 eighth points.
            return point * EigthPoints;
        }

        public static decimal EightPointToPoint(decimal eigthPoint)
        {
            return eigthPoint / EigthPoints;
        }

        public static decimal HalfPoints = 2;

        public static decimal PointToHalfPoint(decimal point)
        {
            return point * HalfPoints;
        }

        public static decimal HalfPointToPoint(decimal halfPoint)
        {
            return halfPoint / HalfPoints;
        }

        public static decimal PointToTwip(decimal point)
        {
            // For example, 12 points gives 240 twips.
            return point * TwipPoints;
        }

        public static decimal TwipToPoint(decimal twip)
        {
            return twip / TwipPoints;
        }

        public static decimal EmuPoints = 12700;

        public static decimal PointToEmu(decimal point)
        {
            // For example, 72 points (one inch) gives 914400 EMUs.
            return point * EmuPoints;
        }

        public static decimal EmuToPoint(decimal emu)
        {
            return emu / EmuPoints;
        }

        public static decimal InchToCm(decimal inch)
        {
            // Converts directly, without passing through points.
            return inch * CentimeterPerInch;
        }

        public static decimal CmToInch(decimal cm)
        {
            return cm / CentimeterPerInch;
        }
    }
}

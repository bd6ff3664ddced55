/*
 * Maps an aspect angle in degrees to a compass direction, using eight 45-degree sectors in
 * GetDirection or four 90-degree quadrants in GetDirection2. Each sector includes its upper bound,
 * and a value of -1 means no aspect and maps to FLAT.
 */
using System;

namespace LandformsClassifier
{
    //N - 315-45
    //NE - 22.5-67.5
    //E - 45-135
    //SE - 112.5 - 157.5
    //S - 135 - 225
    //SW - 202.5-247.5
    //W - 225 - 315
    //NW - 292.5-337.5

    public static class Direction
    {
        /// <summary>
        /// Returns direction based on degrees value using eight compass directions
        /// </summary>
        public static Dir GetDirection(float degrees)
        {
            // Sectors are centred on the compass points and exclude their lower bound, so 22.5
            // returns N and 67.5 returns NE.
            if (degrees > 22.5 && degrees <= 67.5)
            {
                return Dir.NE;
            }
            if (degrees > 67.5 && degrees <= 112.5)
            {
                return Dir.E;
            }
            if (degrees > 112.5 && degrees <= 157.5)
            {
                return Dir.SE;
            }
            if (degrees > 157.5 && degrees <= 202.5)
            {
                return Dir.S;
            }
            if (degrees > 202.5 && degrees <= 247.5)
            {
                return Dir.SW;
            }
            if (degrees > 247.5 && degrees <= 292.5)
            {
                return Dir.W;
            }
            if (degrees > 292.5 && degrees <= 337.5)
            {
                return Dir.NW;
            }
            if ((degrees > 337.5 && degrees <= 360) || (degrees >= 0 && degrees <= 22.5))
            {
                return Dir.N;
            }
            // Checked only after every sector test fails; -1 within 0.0001 gives FLAT, while NaN
            // and any other value outside 0 to 360 fall through to UNKNOWN.
            if (Math.Abs(degrees + 1) < 0.0001)
            {
                return Dir.FLAT;

            }
            return Dir.UNKNOWN;

        }

        /// <summary>
        /// Returns direction based on degrees value using the North East South West test
        /// </summary>
        public static Dir GetDirection2(float degrees)
        {
            // Quadrants are centred on N, E, S and W, so 45 returns N and 135 returns E.
            if (degrees > 45 && degrees <= 135)
            {
                return Dir.E;
            }
            if (degrees > 135 && degrees <= 225)
            {
                return Dir.S;
            }
            if (degrees > 225 && degrees <= 315)
            {
                return Dir.W;
            }
            if ((degrees > 315 && degrees <= 360) || (degrees >= 0 && degrees <= 45))
            {
                return Dir.N;
            }
            if (Math.Abs(degrees + 1) < 0.0001)
            {
                return Dir.FLAT;

            }
            return Dir.UNKNOWN;

        }
    }

}

/*
 * A uint bit mask covering 32 planes: Plane_1 to Plane_16 take the low 16 bits and AltPlane_1 to
 * AltPlane_16 the high 16, so one value can hold any set of planes.
 */
namespace Sense
{
    /// <summary>
    /// The uint base is needed because AltPlane_16 is 2^31, which does not fit a signed int.
    /// </summary>
    public enum Plane:uint
    {
        Plane_1 = 1,
        Plane_2 = 2,
        Plane_3 = 4,
        Plane_4 = 8,
        Plane_5 = 16,
        Plane_6 = 32,
        Plane_7 = 64,
        Plane_8 = 128,
        Plane_9 = 256,
        Plane_10 = 512,
        Plane_11 = 1024,
        Plane_12 = 2048,
        Plane_13 = 4096,
        Plane_14 = 8192,
        Plane_15 = 16384,
        Plane_16 = 32768,
        /// <summary>
        /// AltPlane_n equals Plane_n shifted left by 16, e.g. AltPlane_1 = 1 &lt;&lt; 16 = 65536.
        /// </summary>
        AltPlane_1 = 65536,
        AltPlane_2 = 131072,
        AltPlane_3 = 262144,
        AltPlane_4 = 524288,
        AltPlane_5 = 1048576,
        AltPlane_6 = 2097152,
        AltPlane_7 = 4194304,
        AltPlane_8 = 8388608,
        AltPlane_9 = 16777216,
        AltPlane_10 = 33554432,
        AltPlane_11 = 67108864,
        AltPlane_12 = 134217728,
        AltPlane_13 = 268435456,
        AltPlane_14 = 536870912,
        AltPlane_15 = 1073741824,
        AltPlane_16 = 2147483648u
    }
}

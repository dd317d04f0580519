/*
 * Internal enums for which wheels drive and the speed unit.
 */
using UnityEngine;

namespace UnityStandardAssets.Vehicles.Car
{
    internal enum CarDriveType 
    {
		FrontWheelDrive,
		RearWheelDrive,
		FourWheelDrive
    }

    internal enum SpeedType
    {
        MPH,
        KPH
    }
}

// Stand-in for the Standard Assets car controller: no physics; Move drives the car's transform along
// its heading with the throttle and turns it with the steering, and leaves it still at zero throttle
// or with the handbrake on.
using System;
using UnityEngine;

namespace UnityStandardAssets.Vehicles.Car
{
    public class CarController : MonoBehaviour
    {
        // metres a second at full throttle, degrees a second at full lock
        public float MaxSpeed = 20;
        public float MaxTurn = 60;

        public void Move(float steering, float accel, float footbrake, float handbrake)
        {
            if (accel == 0 || handbrake > 0) return;
            transform.eulerAngles += new Vector3(0, steering * MaxTurn * Time.deltaTime, 0);
            double heading = transform.eulerAngles.y * Math.PI / 180;
            transform.position += new Vector3((float)Math.Sin(heading), 0, (float)Math.Cos(heading)) * (accel * MaxSpeed * Time.deltaTime);
        }
    }
}

/*
 * On each physics step, reads the cross-platform input axes and passes them to the CarController
 * on the same object.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

namespace UnityStandardAssets.Vehicles.Car
{
    [RequireComponent(typeof (CarController))]
    public class CarUserControl : MonoBehaviour
    {
        private CarController m_Car; // the car controller we want to use


        private void Awake()
        {

            m_Car = GetComponent<CarController>();

        }


        private void FixedUpdate()
        {

            float h = CrossPlatformInputManager.GetAxis("Horizontal");
            float v = CrossPlatformInputManager.GetAxis("Vertical");
            float handbrake = CrossPlatformInputManager.GetAxis("Jump");
            // The vertical axis is passed both as acceleration and as footbrake.
            m_Car.Move(h, v, v, handbrake);

        }
    }
}

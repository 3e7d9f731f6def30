// Stand-in for Thinksquirrel's CameraShake (a camera effect plug-in): keeps the settings the game
// writes and counts the shakes asked for. Nothing moves on screen.
using UnityEngine;

namespace Thinksquirrel.Utilities
{
    public class CameraShake : MonoBehaviour
    {
        public int numberOfShakes = 2;
        public Vector3 shakeAmount = Vector3.one;
        public Vector3 rotationAmount = Vector3.one;

        /// <summary>
        /// How many times Shake() has been called; the host reads it.
        /// </summary>
        public int shakeCount { get; private set; }

        public void Shake()
        {
            shakeCount++;
        }
    }
}

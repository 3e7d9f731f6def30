/*
 * Declares serializable enums naming a full-body biped's four limb chains and nine effectors, so
 * Unity inspector fields can select one.
 */
using UnityEngine;

namespace RootMotion.FinalIK
{
    [System.Serializable]
    public enum FullBodyBipedChain {
            LeftArm,
            RightArm,
            LeftLeg,
            RightLeg
        }


        /// <summary>
        /// FullBodyBiped effectors.
        /// </summary>
        [System.Serializable]
        public enum FullBodyBipedEffector
        {
            Body,
            LeftShoulder,
            RightShoulder,
            LeftThigh,
            RightThigh,
            LeftHand,
            RightHand,
            LeftFoot,
            RightFoot
        }
}

// Stand-in for RootMotion's FinalIK FullBodyBipedIK (an IK solver, not rebuilt): a plain holder of
// the hand effectors' targets and weights the game sets. Nothing is solved.
using UnityEngine;

namespace RootMotion.FinalIK
{
    public class FullBodyBipedIK : MonoBehaviour
    {
        public IKSolverFullBodyBiped solver = new IKSolverFullBodyBiped();
    }

    [System.Serializable]
    public class IKSolverFullBodyBiped
    {
        public IKEffector leftHandEffector = new IKEffector();
        public IKEffector rightHandEffector = new IKEffector();
    }

    [System.Serializable]
    public class IKEffector
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public float positionWeight;
        public float rotationWeight;
    }
}

/*
 * Every frame, pins both hands of a FinalIK FullBodyBipedIK rig to a pair of scene Transforms
 * chosen by the integer ID. Update walks one if/else chain over ID. It copies the chosen pair's
 * world position and rotation onto the solver's left and right hand effectors and sets their
 * weights. Position weight is 1 in every branch. Rotation weight is 0 for both hands at ID 0 and
 * for the left hand in the Bomb, Stab, Hit and Pan branches, and 1 everywhere else. Nothing in
 * this class writes ID, so the grip changes on the first Update after something else assigns it.
 */
using UnityEngine;

public class ArmPosition : MonoBehaviour {

	/// <summary>
	/// Values 0 to 19 each have their own Transform pair, while 20 to 48 are grouped onto the
	/// shared Bomb, Stab, Hit, HeavyHit, Gloves, Pan and Chainsaw pairs; every value from 0 to 48
	/// matches exactly one branch. A value outside 0 to 48 matches none, so Update writes nothing
	/// that frame and the effectors keep the targets and weights this component last gave them.
	/// </summary>
	public int ID;
	/// <summary>
	/// Its solver's leftHandEffector and rightHandEffector are overwritten each frame by whichever
	/// branch matches. It must be assigned whenever ID is in 0 to 48, because every branch
	/// dereferences it without a null check.
	/// </summary>
	public RootMotion.FinalIK.FullBodyBipedIK ik;

	public WeaponMainScript WeaponMainScript;

	/// <summary>
	/// Each Left/Right pair below is a target for the matching hand: its world position feeds the
	/// effector position and its world rotation the effector rotation. Only the pair the current ID
	/// selects is read, but that one must be assigned. Reading position from an unassigned
	/// Transform throws and ends Update for that frame before the effectors are fully set.
	/// </summary>
	[Header("- Fists -")]
	public Transform fistsLeft;
	[Header("- Fists -")]
	public Transform fistsRight;

	[Header("- XL9mm -")]
	public Transform XL9mmLeft;
	[Header("- XL9mm -")]
	public Transform XL9mmRight;

	[Header("- Eagle -")]
	public Transform EagleLeft;
	[Header("- Eagle -")]
	public Transform EagleRight;

	[Header("- Revolver -")]
	public Transform RevolverLeft;
	[Header("- Revolver -")]
	public Transform RevolverRight;

	[Header("- UZI -")]
	public Transform UZILeft;
	[Header("- UZI -")]
	public Transform UZIRight;

	[Header("- P90 -")]
	public Transform P90Left;
	[Header("- P90 -")]
	public Transform P90Right;

	[Header("- EMP -")]
	public Transform EMPLeft;
	[Header("- EMP -")]
	public Transform EMPRight;

	[Header("- FAMAS -")]
	public Transform FAMASLeft;
	[Header("- FAMAS -")]
	public Transform FAMASRight;
	
	[Header("- Ak47 -")]
	public Transform Ak47Left;
	[Header("- Ak47 -")]
	public Transform Ak47Right;
	
	[Header("- Ak74M -")]
	public Transform Ak74MLeft;
	[Header("- Ak74M -")]
	public Transform Ak74MRight;
	
	[Header("- M4A1 -")]
	public Transform M4A1Left;
	[Header("- M4A1 -")]
	public Transform M4A1Right;
	
	[Header("- MachineGun -")]
	public Transform MachineGunLeft;
	[Header("- MachineGun -")]
	public Transform MachineGunRight;
	
	[Header("- ShortBarrel -")]
	public Transform ShortBarrelLeft;
	[Header("- ShortBarrel -")]
	public Transform ShortBarrelRight;
	
	[Header("- LongBarrel -")]
	public Transform LongBarrelLeft;
	[Header("- LongBarrel -")]
	public Transform LongBarrelRight;

	[Header("- ThePump -")]
	public Transform ThePumpLeft;
	[Header("- ThePump -")]
	public Transform ThePumpRight;

	[Header("- Freedom -")]
	public Transform FreedomLeft;
	[Header("- Freedom -")]
	public Transform FreedomRight;
	
	[Header("- L78 -")]
	public Transform L78Left;
	[Header("- L78 -")]
	public Transform L78Right;
	
	[Header("- AWP -")]
	public Transform AWPLeft;
	[Header("- AWP -")]
	public Transform AWPRight;
	
	[Header("- GranadeLauncher -")]
	public Transform GranadeLauncherLeft;
	[Header("- GranadeLauncher -")]
	public Transform GranadeLauncherRight;
	
	[Header("- BigDaddy -")]
	public Transform BigDaddyLeft;
	[Header("- BigDaddy -")]
	public Transform BigDaddyRight;
	
	[Header("- Vulcan -")]
	public Transform VulcanLeft;
	[Header("- Vulcan -")]
	public Transform AWPVulcanRight;

	/// <summary>
	/// From here on one Header labels both fields of a pair. The Bomb pair serves IDs 20 to 23.
	/// </summary>
	[Header("- Bomb -")]
	public Transform BombLeft;
	public Transform BombRight;

	/// <summary>
	/// The Stab pair serves IDs 24, 25, 28, 29, 36 and 38, which are interleaved with Hit IDs
	/// rather than forming one range.
	/// </summary>
	[Header("- Stab -")]
	public Transform StabLeft;
	public Transform StabRight;

	/// <summary>
	/// The Hit pair serves fourteen IDs, the most of any pair: 26, 27, 30 to 35, 37, 39, 40, 41, 45
	/// and 46.
	/// </summary>
	[Header("- Hit -")]
	public Transform HitLeft;
	public Transform HitRight;

	/// <summary>
	/// The HeavyHit pair serves IDs 43 and 44.
	/// </summary>
	[Header("- HeavyHit -")]
	public Transform HeavyHitLeft;
	public Transform HeavyHitRight;

	/// <summary>
	/// The Gloves pair serves ID 42 alone, which sits between Hit ID 41 and HeavyHit ID 43.
	/// </summary>
	[Header("- Boxing Gloves -")]
	public Transform GlovesLeft;
	public Transform GlovesRight;

	/// <summary>
	/// The Pan pair serves ID 47.
	/// </summary>
	[Header("- Frying Pan -")]
	public Transform PanLeft;
	public Transform PanRight;

	/// <summary>
	/// The Chainsaw pair serves ID 48, the highest ID any branch handles.
	/// </summary>
	[Header("- Chainsaw -")]
	public Transform ChainsawLeft;
	public Transform ChainsawRight;

	/// <summary>
	/// Assigns absolute targets and weights instead of blending. When ID changes, the hand targets
	/// jump to the new pair on the next frame, and while ID stays fixed the hands follow the pair
	/// if its Transforms move. Each ID appears in exactly one condition, so branch order does not
	/// change which pair is used. Order only sets how many comparisons run before a match, up to
	/// all of them for ID 48 or an unmatched value.
	/// </summary>
	void Update () {
		// ID 0 sets both rotation weights to 0, so the solver pulls each hand to its fists point
		// but ignores the copied rotation and leaves hand orientation to the underlying pose. The
		// rotation is still copied, so raising a weight later needs no other change.
		if(ID == 0){
			ik.solver.leftHandEffector.position = fistsLeft.position;
			ik.solver.leftHandEffector.rotation = fistsLeft.rotation;
			ik.solver.leftHandEffector.positionWeight = 1;
			ik.solver.leftHandEffector.rotationWeight = 0;
			
			ik.solver.rightHandEffector.position = fistsRight.position;
			ik.solver.rightHandEffector.rotation = fistsRight.rotation;
			ik.solver.rightHandEffector.positionWeight = 1;
			ik.solver.rightHandEffector.rotationWeight = 0;
		}
		else if(ID == 1){
			// IDs 1 to 19 follow one pattern: a dedicated pair and weight 1 for position and
			// rotation on both hands, so each hand takes the exact position and orientation of its
			// Transform.
			ik.solver.leftHandEffector.position = XL9mmLeft.position;
			ik.solver.leftHandEffector.rotation = XL9mmLeft.rotation;
			ik.solver.leftHandEffector.positionWeight = 1;
			ik.solver.leftHandEffector.rotationWeight = 1;
			
			ik.solver.rightHandEffector.position = XL9mmRight.position;
			ik.solver.rightHandEffector.rotation = XL9mmRight.rotation;
			ik.solver.rightHandEffector.positionWeight = 1;
			ik.solver.rightHandEffector.rotationWeight = 1;
		}
		else if(ID == 2){
			ik.solver.leftHandEffector.position = EagleLeft.position;
			ik.solver.leftHandEffector.rotation = EagleLeft.rotation;
			ik.solver.leftHandEffector.positionWeight = 1;
			ik.solver.leftHandEffector.rotationWeight = 1;
			
			ik.solver.rightHandEffector.position = EagleRight.position;
			ik.solver.rightHandEffector.rotation = EagleRight.rotation;
			ik.solver.rightHandEffector.positionWeight = 1;
			ik.solver.rightHandEffector.rotationWeight = 1;
		}
		else if(ID == 3){
			ik.solver.leftHandEffector.position = RevolverLeft.position;
			ik.solver.leftHandEffector.rotation = RevolverLeft.rotation;
			ik.solver.leftHandEffector.positionWeight = 1;
			ik.solver.leftHandEffector.rotationWeight = 1;
			
			ik.solver.rightHandEffector.position = RevolverRight.position;
			ik.solver.rightHandEffector.rotation = RevolverRight.rotation;
			ik.solver.rightHandEffector.positionWeight = 1;
			ik.solver.rightHandEffector.rotationWeight = 1;
		}
		else if(ID == 4){
			ik.solver.leftHandEffector.position = UZILeft.position;
			ik.solver.leftHandEffector.rotation = UZILeft.rotation;
			ik.solver.leftHandEffector.positionWeight = 1;
			ik.solver.leftHandEffector.rotationWeight = 1;
			
			ik.solver.rightHandEffector.position = UZIRight.position;
			ik.solver.rightHandEffector.rotation = UZIRight.rotation;
			ik.solver.rightHandEffector.positionWeight = 1;
			ik.solver.rightHandEffector.rotationWeight = 1;
		}
		else if(ID == 5){
			ik.solver.leftHandEffector.position = P90Left.position;
			ik.solver.leftHandEffector.rotation = P90Left.rotation;
			ik.solver.leftHandEffector.positionWeight = 1;
			ik.solver.leftHandEffector.rotationWeight = 1;
			
			ik.solver.rightHandEffector.position = P90Right.position;
			ik.solver.rightHandEffector.rotation = P90Right.rotation;
			ik.solver.rightHandEffector.positionWeight = 1;
			ik.solver.rightHandEffector.rotationWeight = 1;
		}
		else if(ID == 6){
			ik.solver.leftHandEffector.position = EMPLeft.position;
			ik.solver.leftHandEffector.rotation = EMPLeft.rotation;
			ik.solver.leftHandEffector.positionWeight = 1;
			ik.solver.leftHandEffector.rotationWeight = 1;
			
			ik.solver.rightHandEffector.position = EMPRight.position;
			ik.solver.rightHandEffector.rotation = EMPRight.rotation;
			ik.solver.rightHandEffector.positionWeight = 1;
			ik.solver.rightHandEffector.rotationWeight = 1;
		}
		else if(ID == 7){
			ik.solver.leftHandEffector.position = FAMASLeft.position;
			ik.solver.leftHandEffector.rotation = FAMASLeft.rotation;
			ik.solver.leftHandEffector.positionWeight = 1;
			ik.solver.leftHandEffector.rotationWeight = 1;
			
			ik.solver.rightHandEffector.position = FAMASRight.position;
			ik.solver.rightHandEffector.rotation = FAMASRight.rotation;
			ik.solver.rightHandEffector.positionWeight = 1;
			ik.solver.rightHandEffector.rotationWeight = 1;
		}
		else if(ID == 8){
			ik.solver.leftHandEffector.position = Ak47Left.position;
			ik.solver.leftHandEffector.rotation = Ak47Left.rotation;
			ik.solver.leftHandEffector.positionWeight = 1;
			ik.solver.leftHandEffector.rotationWeight = 1;
			
			ik.solver.rightHandEffector.position = Ak47Right.position;
			ik.solver.rightHandEffector.rotation = Ak47Right.rotation;
			ik.solver.rightHandEffector.positionWeight = 1;
			ik.solver.rightHandEffector.rotationWeight = 1;
		}
		else if(ID == 9){
			ik.solver.leftHandEffector.position = Ak74MLeft.position;
			ik.solver.leftHandEffector.rotation = Ak74MLeft.rotation;
			ik.solver.leftHandEffector.positionWeight = 1;
			ik.solver.leftHandEffector.rotationWeight = 1;
			
			ik.solver.rightHandEffector.position = Ak74MRight.position;
			ik.solver.rightHandEffector.rotation = Ak74MRight.rotation;
			ik.solver.rightHandEffector.positionWeight = 1;
			ik.solver.rightHandEffector.rotationWeight = 1;
		}
		else if(ID == 10){
			ik.solver.leftHandEffector.position = M4A1Left.position;
			ik.solver.leftHandEffector.rotation = M4A1Left.rotation;
			ik.solver.leftHandEffector.positionWeight = 1;
			ik.solver.leftHandEffector.rotationWeight = 1;
			
			ik.solver.rightHandEffector.position = M4A1Right.position;
			ik.solver.rightHandEffector.rotation = M4A1Right.rotation;
			ik.solver.rightHandEffector.positionWeight = 1;
			ik.solver.rightHandEffector.rotationWeight = 1;
		}
		else if(ID == 11){
			ik.solver.leftHandEffector.position = MachineGunLeft.position;
			ik.solver.leftHandEffector.rotation = MachineGunLeft.rotation;
			ik.solver.leftHandEffector.positionWeight = 1;
			ik.solver.leftHandEffector.rotationWeight = 1;
			
			ik.solver.rightHandEffector.position = MachineGunRight.position;
			ik.solver.rightHandEffector.rotation = MachineGunRight.rotation;
			ik.solver.rightHandEffector.positionWeight = 1;
			ik.solver.rightHandEffector.rotationWeight = 1;
		}
		else if(ID == 12){
			ik.solver.leftHandEffector.position = ShortBarrelLeft.position;
			ik.solver.leftHandEffector.rotation = ShortBarrelLeft.rotation;
			ik.solver.leftHandEffector.positionWeight = 1;
			ik.solver.leftHandEffector.rotationWeight = 1;
			
			ik.solver.rightHandEffector.position = ShortBarrelRight.position;
			ik.solver.rightHandEffector.rotation = ShortBarrelRight.rotation;
			ik.solver.rightHandEffector.positionWeight = 1;
			ik.solver.rightHandEffector.rotationWeight = 1;
		}
		else if(ID == 13){
			ik.solver.leftHandEffector.position = LongBarrelLeft.position;
			ik.solver.leftHandEffector.rotation = LongBarrelLeft.rotation;
			ik.solver.leftHandEffector.positionWeight = 1;
			ik.solver.leftHandEffector.rotationWeight = 1;
			
			ik.solver.rightHandEffector.position = LongBarrelRight.position;
			ik.solver.rightHandEffector.rotation = LongBarrelRight.rotation;
			ik.solver.rightHandEffector.positionWeight = 1;
			ik.solver.rightHandEffector.rotationWeight = 1;
		}
		else if(ID == 14){
			ik.solver.leftHandEffector.position = ThePumpLeft.position;
			ik.solver.leftHandEffector.rotation = ThePumpLeft.rotation;
			ik.solver.leftHandEffector.positionWeight = 1;
			ik.solver.leftHandEffector.rotationWeight = 1;
			
			ik.solver.rightHandEffector.position = ThePumpRight.position;
			ik.solver.rightHandEffector.rotation = ThePumpRight.rotation;
			ik.solver.rightHandEffector.positionWeight = 1;
			ik.solver.rightHandEffector.rotationWeight = 1;
		}
		else if(ID == 15){
			ik.solver.leftHandEffector.position = FreedomLeft.position;
			ik.solver.leftHandEffector.rotation = FreedomLeft.rotation;
			ik.solver.leftHandEffector.positionWeight = 1;
			ik.solver.leftHandEffector.rotationWeight = 1;
			
			ik.solver.rightHandEffector.position = FreedomRight.position;
			ik.solver.rightHandEffector.rotation = FreedomRight.rotation;
			ik.solver.rightHandEffector.positionWeight = 1;
			ik.solver.rightHandEffector.rotationWeight = 1;
		}
		else if(ID == 16){
			ik.solver.leftHandEffector.position = L78Left.position;
			ik.solver.leftHandEffector.rotation = L78Left.rotation;
			ik.solver.leftHandEffector.positionWeight = 1;
			ik.solver.leftHandEffector.rotationWeight = 1;
			
			ik.solver.rightHandEffector.position = L78Right.position;
			ik.solver.rightHandEffector.rotation = L78Right.rotation;
			ik.solver.rightHandEffector.positionWeight = 1;
			ik.solver.rightHandEffector.rotationWeight = 1;
		}
		else if(ID == 17){
			ik.solver.leftHandEffector.position = AWPLeft.position;
			ik.solver.leftHandEffector.rotation = AWPLeft.rotation;
			ik.solver.leftHandEffector.positionWeight = 1;
			ik.solver.leftHandEffector.rotationWeight = 1;
			
			ik.solver.rightHandEffector.position = AWPRight.position;
			ik.solver.rightHandEffector.rotation = AWPRight.rotation;
			ik.solver.rightHandEffector.positionWeight = 1;
			ik.solver.rightHandEffector.rotationWeight = 1;
		}
		else if(ID == 18){
			ik.solver.leftHandEffector.position = GranadeLauncherLeft.position;
			ik.solver.leftHandEffector.rotation = GranadeLauncherLeft.rotation;
			ik.solver.leftHandEffector.positionWeight = 1;
			ik.solver.leftHandEffector.rotationWeight = 1;
			
			ik.solver.rightHandEffector.position = GranadeLauncherRight.position;
			ik.solver.rightHandEffector.rotation = GranadeLauncherRight.rotation;
			ik.solver.rightHandEffector.positionWeight = 1;
			ik.solver.rightHandEffector.rotationWeight = 1;
		}
		else if(ID == 19){
			ik.solver.leftHandEffector.position = BigDaddyLeft.position;
			ik.solver.leftHandEffector.rotation = BigDaddyLeft.rotation;
			ik.solver.leftHandEffector.positionWeight = 1;
			ik.solver.leftHandEffector.rotationWeight = 1;
			
			ik.solver.rightHandEffector.position = BigDaddyRight.position;
			ik.solver.rightHandEffector.rotation = BigDaddyRight.rotation;
			ik.solver.rightHandEffector.positionWeight = 1;
			ik.solver.rightHandEffector.rotationWeight = 1;
		}
		else if(ID == 20 || ID == 21 || ID == 22 || ID == 23){
			// IDs 20 to 23 share the Bomb pair. The left hand gets rotation weight 0 and so is
			// placed by position alone, while the right hand matches both position and rotation.
			// The Stab, Hit and Pan branches below repeat this split; HeavyHit, Gloves and
			// Chainsaw do not.
			ik.solver.leftHandEffector.position = BombLeft.position;
			ik.solver.leftHandEffector.rotation = BombLeft.rotation;
			ik.solver.leftHandEffector.positionWeight = 1;
			ik.solver.leftHandEffector.rotationWeight = 0;

			ik.solver.rightHandEffector.position = BombRight.position;
			ik.solver.rightHandEffector.rotation = BombRight.rotation;
			ik.solver.rightHandEffector.positionWeight = 1;
			ik.solver.rightHandEffector.rotationWeight = 1;
		}
		else if(ID == 24 || ID == 25 || ID == 28 || ID == 29 || ID == 36 || ID == 38){
			// For the six Stab IDs the weights are the same split as Bomb, so only the target
			// Transforms differ.
			ik.solver.leftHandEffector.position = StabLeft.position;
			ik.solver.leftHandEffector.rotation = StabLeft.rotation;
			ik.solver.leftHandEffector.positionWeight = 1;
			ik.solver.leftHandEffector.rotationWeight = 0;
			
			ik.solver.rightHandEffector.position = StabRight.position;
			ik.solver.rightHandEffector.rotation = StabRight.rotation;
			ik.solver.rightHandEffector.positionWeight = 1;
			ik.solver.rightHandEffector.rotationWeight = 1;
		}
		else if(ID == 26 || ID == 27 ||  ID == 30 || ID == 31 || ID == 32 || ID == 33 || ID == 34 || ID == 35  || ID == 39 || ID == 37 || ID == 40 || ID == 41 || ID == 45 || ID == 46){
			// The conditions are listed out of numeric order (39 before 37), which does not matter
			// because only membership is tested. Example: ID 37 fails every earlier test,
			// including the Stab list that holds 36 and 38, and lands here. That puts the hands on
			// HitLeft and HitRight with the left rotation weight at 0.
			ik.solver.leftHandEffector.position = HitLeft.position;
			ik.solver.leftHandEffector.rotation = HitLeft.rotation;
			ik.solver.leftHandEffector.positionWeight = 1;
			ik.solver.leftHandEffector.rotationWeight = 0;
			
			ik.solver.rightHandEffector.position = HitRight.position;
			ik.solver.rightHandEffector.rotation = HitRight.rotation;
			ik.solver.rightHandEffector.positionWeight = 1;
			ik.solver.rightHandEffector.rotationWeight = 1;
		}
		else if(ID == 44 || ID == 43){
			// IDs 43 and 44 use HeavyHit with full rotation weight on both hands, unlike the
			// neighbouring Hit IDs 45 and 46, which free the left hand's rotation.
			ik.solver.leftHandEffector.position = HeavyHitLeft.position;
			ik.solver.leftHandEffector.rotation = HeavyHitLeft.rotation;
			ik.solver.leftHandEffector.positionWeight = 1;
			ik.solver.leftHandEffector.rotationWeight = 1;
			
			ik.solver.rightHandEffector.position = HeavyHitRight.position;
			ik.solver.rightHandEffector.rotation = HeavyHitRight.rotation;
			ik.solver.rightHandEffector.positionWeight = 1;
			ik.solver.rightHandEffector.rotationWeight = 1;
		}
		else if(ID == 42){
			// ID 42 gives both hands full position and rotation weight on the Gloves pair.
			ik.solver.leftHandEffector.position = GlovesLeft.position;
			ik.solver.leftHandEffector.rotation = GlovesLeft.rotation;
			ik.solver.leftHandEffector.positionWeight = 1;
			ik.solver.leftHandEffector.rotationWeight = 1;
			
			ik.solver.rightHandEffector.position = GlovesRight.position;
			ik.solver.rightHandEffector.rotation = GlovesRight.rotation;
			ik.solver.rightHandEffector.positionWeight = 1;
			ik.solver.rightHandEffector.rotationWeight = 1;
		}
		else if(ID == 47){
			// ID 47 goes back to the left-position-only split.
			ik.solver.leftHandEffector.position = PanLeft.position;
			ik.solver.leftHandEffector.rotation = PanLeft.rotation;
			ik.solver.leftHandEffector.positionWeight = 1;
			ik.solver.leftHandEffector.rotationWeight = 0;
			
			ik.solver.rightHandEffector.position = PanRight.position;
			ik.solver.rightHandEffector.rotation = PanRight.rotation;
			ik.solver.rightHandEffector.positionWeight = 1;
			ik.solver.rightHandEffector.rotationWeight = 1;
		}
		else if(ID == 48){
			// ID 48 is the last case. With no final else, any other value reaches the end of
			// Update without touching the effectors.
			ik.solver.leftHandEffector.position = ChainsawLeft.position;
			ik.solver.leftHandEffector.rotation = ChainsawLeft.rotation;
			ik.solver.leftHandEffector.positionWeight = 1;
			ik.solver.leftHandEffector.rotationWeight = 1;
			
			ik.solver.rightHandEffector.position = ChainsawRight.position;
			ik.solver.rightHandEffector.rotation = ChainsawRight.rotation;
			ik.solver.rightHandEffector.positionWeight = 1;
			ik.solver.rightHandEffector.rotationWeight = 1;
		}
	}
}

/*
 * Drives the character's hand IK from whichever weapon model is currently visible. Keiciam reads
 * the Renderer.enabled state of each weapon Transform into a private flag. Every frame, Update
 * copies the position and rotation of that weapon's hand target Transforms into the left and right
 * hand effectors of the FullBodyBipedIK solver, along with fixed weights. The flags are the only
 * state the two methods share, so Update keeps using the last snapshot until Keiciam runs again.
 * The public ginklai field exposes a number for the weapon whose block Update applied last.
 */
using UnityEngine;
using RootMotion.FinalIK;


/// <summary>
/// Keiciam reads every weapon Transform below, and each Update block reads its own hand targets.
/// Any of these left unassigned in the Inspector throws when that code reaches it.
/// </summary>
public class GunManager : MonoBehaviour
{
	//IK SCRIPT	
	public FullBodyBipedIK ik;

	//Var
	private bool g1 = true;
	/// <summary>
	/// Each flag mirrors one weapon's Renderer.enabled as of the last Keiciam call. g1 above starts
	/// true, so until Keiciam first runs, Update applies the fists targets. No flag is named g6.
	/// </summary>
	private bool g2  = false;
	private bool g3  = false;
	private bool g4  = false;
	private bool g5  = false;
	private bool g7  = false;
	private bool g8  = false;
	private bool g9  = false;
	private bool g10  = false;
	private bool g11  = false;
	private bool g12  = false;
	private bool g13  = false;
	private bool g14  = false;
	private bool g15  = false;
	private bool g16  = false;

	/// <summary>
	/// Holds the code of the last weapon block Update applied, which is 1–5 or 7–16 in step with
	/// the flag numbers. When no flag is set, it keeps its previous value.
	/// </summary>
	public int ginklai;
	
	//GUNS
	public Transform 
	fists, 
	pistol, 
	ak47, 
	axe, 
	MachineGun, 
	Vulcan, 
	GranadeLauncher, 
	M79, 
	FrontLoader, 
	Ilgavamzdis, 
	UZI1, 
	EMP1, 
	Revolver,
	Ak47Black,
	RocketLauncher;
	
	//IKTargets
	public Transform 
	fistsleftHandTarget, 
	fistsrightHandTarget,
	
	PistolleftHandTarget,

	Ak47leftHandTarget, 
	Ak47rightHandTarget,

	AxeleftHandTarget, 
	AxerightHandTarget,

	MachineGunleftHandTarget, 
	MachineGunrightHandTarget,

	VulcanleftHandTarget, 
	VulcanrightHandTarget,

	GranadeLauncherleftHandTarget, 
	GranadeLauncherrightHandTarget,

	M79leftHandTarget, 
	M79rightHandTarget,

	FrleftHandTarget, 
	FrrightHandTarget,

	ILGleftHandTarget, 
	ILGrightHandTarget,

	UZI1rightHandTarget, 
	UZI1leftHandTarget,

	EMP1rightHandTarget, 
	EMP1leftHandTarget,

	RevolverrightHandTarget, 
	RevolverleftHandTarget,

	Ak47BrightHandTarget,
	Ak47BleftHandTarget,

	RocketleftHandTarget,
	RocketrightHandTarget;


	
	/// <summary>
	/// Records which weapon models are shown by copying each Renderer's enabled state into g1–g16.
	/// It must run again after the visible weapon changes, because Update reads only these flags.
	/// Several flags can end up true when several renderers are enabled. If a weapon has no
	/// Renderer, GetComponent returns null and the .enabled access throws, which skips the
	/// remaining checks.
	/// </summary>
	public void Keiciam()
	{


		if (fists.gameObject.GetComponent<Renderer>().enabled == true)
		{
			 g1 = true;
		}
		else 
		{
			g1 = false;
		}
		
		if (ak47.gameObject.GetComponent<Renderer>().enabled == true)
		{
			 g2 = true;
		}
		else 
		{
			g2 = false;
		}
		if (axe.gameObject.GetComponent<Renderer>().enabled == true)
		{
			 g3 = true;
		}
		else 
		{
			g3 = false;
		}
		if (MachineGun.gameObject.GetComponent<Renderer>().enabled == true)
		{
			 g4 = true;
		}
		else 
		{
			g4 = false;
		}
		if (Vulcan.gameObject.GetComponent<Renderer>().enabled == true)
		{
			 g5 = true;
		}
		else 
		{
			g5 = false;
		}
		if (GranadeLauncher.gameObject.GetComponent<Renderer>().enabled == true)
		{
			 g7 = true;
		}
		else 
		{
			g7 = false;
		}
		if (M79.gameObject.GetComponent<Renderer>().enabled == true)
		{
			 g8 = true;
		}
		else 
		{
			g8 = false;
		}
		if (FrontLoader.gameObject.GetComponent<Renderer>().enabled == true)
		{
			 g9 = true;
		}
		else 
		{
			g9 = false;
		}
		// The pistol is checked here after FrontLoader, and its flag is g10, matching its block's
		// position in Update.
		if (pistol.gameObject.GetComponent<Renderer>().enabled == true)
		{
			 g10 = true;
		}
		else 
		{
			g10 = false;
		}
		if (Ilgavamzdis.gameObject.GetComponent<Renderer>().enabled == true)
		{
			 g11 = true;
		}
		else 
		{
			g11 = false;
		}
		if (UZI1.gameObject.GetComponent<Renderer>().enabled == true)
		{
			 g12 = true;
		}
		else 
		{
			g12 = false;
		}
		if (EMP1.gameObject.GetComponent<Renderer>().enabled == true)
		{
			 g13 = true;
		}
		else 
		{
			g13 = false;
		}
		if (Revolver.gameObject.GetComponent<Renderer>().enabled == true)
		{
			 g14 = true;
		}
		else 
		{
			g14 = false;
		}
		if (Ak47Black.gameObject.GetComponent<Renderer>().enabled == true)
		{
			 g15 = true;
		}
		else 
		{
			g15 = false;
		}
		if (RocketLauncher.gameObject.GetComponent<Renderer>().enabled == true)
		{
			 g16 = true;
		}
		else 
		{
			g16 = false;
		}
	}
	
	/// <summary>
	/// Applies each flagged weapon block in order, so when several flags are true the later block
	/// overwrites the effectors and ginklai. For example, with g2 and g16 both set, the rocket
	/// launcher targets and code 16 win. With no flag set nothing is written and the effectors keep
	/// their last values. Targets are copied every frame, so the hands follow moving targets.
	/// </summary>
	void Update ()
	{
		//SELECT REQUIRED GUN

		if (g1)
		{	
			//Fists
			ik.solver.leftHandEffector.position = fistsleftHandTarget.position;
			ik.solver.leftHandEffector.rotation = fistsleftHandTarget.rotation;
			// A positionWeight of 1 pulls the hand fully onto the target.
			ik.solver.leftHandEffector.positionWeight = 1;
			// A rotationWeight of 0 ignores the target's rotation, so for fists both hands match
			// the target position only.
			ik.solver.leftHandEffector.rotationWeight = 0;
			ik.solver.rightHandEffector.position = fistsrightHandTarget.position;
			ik.solver.rightHandEffector.rotation = fistsrightHandTarget.rotation;
			ik.solver.rightHandEffector.positionWeight = 1;
			ik.solver.rightHandEffector.rotationWeight = 0;
			ginklai = 1;
		}
		
		if (g2)
		{
			//ak47
			ik.solver.leftHandEffector.position = Ak47leftHandTarget.position;
			ik.solver.leftHandEffector.rotation = Ak47leftHandTarget.rotation;
			ik.solver.leftHandEffector.positionWeight = 1;
			// For the AK47 the left hand takes both the target position and rotation, while the
			// right hand matches position only.
			ik.solver.leftHandEffector.rotationWeight = 1;
			ik.solver.rightHandEffector.position = Ak47rightHandTarget.position;
			ik.solver.rightHandEffector.rotation = Ak47rightHandTarget.rotation;
			ik.solver.rightHandEffector.positionWeight = 1;
			ik.solver.rightHandEffector.rotationWeight = 0;
			ginklai = 2;
		}

		if (g3)
		{
			//Axe
			ik.solver.leftHandEffector.position = AxeleftHandTarget.position;
			ik.solver.leftHandEffector.rotation = AxeleftHandTarget.rotation;
			// The axe's left hand is only weakly pulled, at 0.15 weight toward its target, while
			// the right hand fully matches both position and rotation.
			ik.solver.leftHandEffector.positionWeight = 0.15f;
			ik.solver.leftHandEffector.rotationWeight = 0;
			ik.solver.rightHandEffector.position = AxerightHandTarget.position;
			ik.solver.rightHandEffector.rotation = AxerightHandTarget.rotation;
			ik.solver.rightHandEffector.positionWeight = 1;
			ik.solver.rightHandEffector.rotationWeight = 1;
			ginklai = 3;
		}

		if (g4)
		{
			//MachineGun
			ik.solver.leftHandEffector.position = MachineGunleftHandTarget.position;
			ik.solver.leftHandEffector.rotation = MachineGunleftHandTarget.rotation;
			ik.solver.leftHandEffector.positionWeight = 1;
			// The machine gun uses the same weights as the AK47: full left-hand position and
			// rotation, right-hand position only.
			ik.solver.leftHandEffector.rotationWeight = 1;
			ik.solver.rightHandEffector.position = MachineGunrightHandTarget.position;
			ik.solver.rightHandEffector.rotation = MachineGunrightHandTarget.rotation;
			ik.solver.rightHandEffector.positionWeight = 1;
			ik.solver.rightHandEffector.rotationWeight = 0;
			ginklai = 4;
		}

		if (g5)
		{
			//Vulcan
			ik.solver.leftHandEffector.position = VulcanleftHandTarget.position;
			ik.solver.leftHandEffector.rotation = VulcanleftHandTarget.rotation;
			ik.solver.leftHandEffector.positionWeight = 1;
			// The Vulcan uses the same weights as the AK47 and machine gun.
			ik.solver.leftHandEffector.rotationWeight = 1;
			ik.solver.rightHandEffector.position = VulcanrightHandTarget.position;
			ik.solver.rightHandEffector.rotation = VulcanrightHandTarget.rotation;
			ik.solver.rightHandEffector.positionWeight = 1;
			ik.solver.rightHandEffector.rotationWeight = 0;
			ginklai = 5;
		}

		if (g7)
		{
			//GranadeLauncher
			ik.solver.leftHandEffector.position = GranadeLauncherleftHandTarget.position;
			ik.solver.leftHandEffector.rotation = GranadeLauncherleftHandTarget.rotation;
			ik.solver.leftHandEffector.positionWeight = 1;
			ik.solver.leftHandEffector.rotationWeight = 1f;
			ik.solver.rightHandEffector.position = GranadeLauncherrightHandTarget.position;
			ik.solver.rightHandEffector.rotation = GranadeLauncherrightHandTarget.rotation;
			ik.solver.rightHandEffector.positionWeight = 1;
			ik.solver.rightHandEffector.rotationWeight = 0;
			// The code jumps from 5 to 7 because no block uses 6.
			ginklai = 7;
		}

		if (g8)
		{
			//M79
			ik.solver.leftHandEffector.position = M79leftHandTarget.position;
			ik.solver.leftHandEffector.rotation = M79leftHandTarget.rotation;
			ik.solver.leftHandEffector.positionWeight = 1;
			// For the M79 both hands match position only, like fists.
			ik.solver.leftHandEffector.rotationWeight = 0;
			ik.solver.rightHandEffector.position = M79rightHandTarget.position;
			ik.solver.rightHandEffector.rotation = M79rightHandTarget.rotation;
			ik.solver.rightHandEffector.positionWeight = 1;
			ik.solver.rightHandEffector.rotationWeight = 0;
			ginklai = 8;
		}

		if (g9)
		{
			//FrontLoader
			ik.solver.leftHandEffector.position = FrleftHandTarget.position;
			ik.solver.leftHandEffector.rotation = FrleftHandTarget.rotation;
			ik.solver.leftHandEffector.positionWeight = 1;
			// FrontLoader uses full left-hand rotation and right-hand position only.
			ik.solver.leftHandEffector.rotationWeight = 1;
			ik.solver.rightHandEffector.position = FrrightHandTarget.position;
			ik.solver.rightHandEffector.rotation = FrrightHandTarget.rotation;
			ik.solver.rightHandEffector.positionWeight = 1;
			ik.solver.rightHandEffector.rotationWeight = 0;
			ginklai = 9;
		}

		// Only the left hand effector is set here. The right hand keeps whatever was last written,
		// from an earlier block in this frame or from a previous frame.
		if (g10)
		{
			//Pistol
			ik.solver.leftHandEffector.position = PistolleftHandTarget.position;
			ik.solver.leftHandEffector.rotation = PistolleftHandTarget.rotation;
			ik.solver.leftHandEffector.positionWeight = 1;
			ik.solver.leftHandEffector.rotationWeight = 0f;
			ginklai = 10;
		}

		if (g11)
		{
			//Ilgavamzdis
			ik.solver.leftHandEffector.position = ILGleftHandTarget.position;
			ik.solver.leftHandEffector.rotation = ILGleftHandTarget.rotation;
			ik.solver.leftHandEffector.positionWeight = 1;
			// For this weapon both rotation weights are 0, so only hand positions follow the
			// targets.
			ik.solver.leftHandEffector.rotationWeight = 0f;
			ik.solver.rightHandEffector.position = ILGrightHandTarget.position;
			ik.solver.rightHandEffector.rotation = ILGrightHandTarget.rotation;
			ik.solver.rightHandEffector.positionWeight = 1;
			ik.solver.rightHandEffector.rotationWeight = 0f;
			ginklai = 11;
		}

		if (g12)
		{
			//UZI1
			ik.solver.leftHandEffector.position = UZI1leftHandTarget.position;
			ik.solver.leftHandEffector.rotation = UZI1leftHandTarget.rotation;
			ik.solver.leftHandEffector.positionWeight = 1;
			ik.solver.leftHandEffector.rotationWeight = 0f;
			ik.solver.rightHandEffector.position = UZI1rightHandTarget.position;
			ik.solver.rightHandEffector.rotation = UZI1rightHandTarget.rotation;
			ik.solver.rightHandEffector.positionWeight = 1;
			// The UZI reverses the AK47 pattern: the right hand matches rotation while the left
			// hand matches position only.
			ik.solver.rightHandEffector.rotationWeight = 1;

			ginklai = 12;
		}

		if (g13)
		{
			//EMP
			ik.solver.leftHandEffector.position = EMP1leftHandTarget.position;
			ik.solver.leftHandEffector.rotation = EMP1leftHandTarget.rotation;
			ik.solver.leftHandEffector.positionWeight = 1;
			ik.solver.leftHandEffector.rotationWeight = 1;
			ik.solver.rightHandEffector.position = EMP1rightHandTarget.position;
			ik.solver.rightHandEffector.rotation = EMP1rightHandTarget.rotation;
			ik.solver.rightHandEffector.positionWeight = 1;
			// EMP pins both hands fully, position and rotation.
			ik.solver.rightHandEffector.rotationWeight = 1;
			ginklai = 13;
		}

		if (g14)
		{
			//Revolver
			ik.solver.leftHandEffector.position = RevolverleftHandTarget.position;
			ik.solver.leftHandEffector.rotation = RevolverleftHandTarget.rotation;
			ik.solver.leftHandEffector.positionWeight = 1;
			ik.solver.leftHandEffector.rotationWeight = 0;
			ik.solver.rightHandEffector.position = RevolverrightHandTarget.position;
			ik.solver.rightHandEffector.rotation = RevolverrightHandTarget.rotation;
			ik.solver.rightHandEffector.positionWeight = 1;
			// The revolver, like the UZI, applies rotation only on the right hand.
			ik.solver.rightHandEffector.rotationWeight = 1;
			ginklai = 14;
		}

		if (g15)
		{
			//Ak47Black
			ik.solver.leftHandEffector.position = Ak47BleftHandTarget.position;
			ik.solver.leftHandEffector.rotation = Ak47BleftHandTarget.rotation;
			ik.solver.leftHandEffector.positionWeight = 1;
			// Ak47Black uses position-only weights on both hands, unlike the plain AK47, which
			// also applies left-hand rotation.
			ik.solver.leftHandEffector.rotationWeight = 0;
			ik.solver.rightHandEffector.position = Ak47BrightHandTarget.position;
			ik.solver.rightHandEffector.rotation = Ak47BrightHandTarget.rotation;
			ik.solver.rightHandEffector.positionWeight = 1;
			ik.solver.rightHandEffector.rotationWeight = 0;
			ginklai = 15;

    
		}

		if (g16)
		{
			//RocketLauncher
			ik.solver.leftHandEffector.position = RocketleftHandTarget.position;
			ik.solver.leftHandEffector.rotation = RocketleftHandTarget.rotation;
			ik.solver.leftHandEffector.positionWeight = 1;
			ik.solver.leftHandEffector.rotationWeight = 1;
			ik.solver.rightHandEffector.position = RocketrightHandTarget.position;
			ik.solver.rightHandEffector.rotation = RocketrightHandTarget.rotation;
			ik.solver.rightHandEffector.positionWeight = 1;
			ik.solver.rightHandEffector.rotationWeight = 1;
			// This block runs last, so the rocket launcher overrides every other weapon whose flag
			// is also set.
			ginklai = 16;
		}

	}
}

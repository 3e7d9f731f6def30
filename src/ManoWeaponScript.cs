/*
 * Runs one weapon in the player's slots, acting as a gun, a melee weapon or an "Other" thrown
 * item, depending on its flags. Start registers sounds and stores this weapon in the
 * WeaponMainScript slot field that matches Slot. It then loads the saved level and attachment
 * flags, reads that level's WeaponObject entry for stats, fills a pool with bullets or bombs, and
 * deactivates itself unless it is in slot 0. OnEnable runs each time the weapon is shown and
 * pushes the round counts, name, melee damage and reload tickets to the other scripts. Shoot is
 * public and is not called here; Update only drives gun reloading.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using MovementEffects;

public class ManoWeaponScript : MonoBehaviour {
	public string weaponName;
	/// <summary>
	/// weaponId builds the save keys such as "Weaponlevel" + id, and id 19 makes Start use
	/// ManoBulletMover2 instead of ManoBulletMover.
	/// </summary>
	public int weaponId;
	/// <summary>
	/// Slot values 0 to 8 pick the matching WeaponMainScript field; slot 0 also becomes the weapon
	/// in hand, and any other slot is deactivated at the end of Start.
	/// </summary>
	[HideInInspector]
	public int Slot;

	[Header("- Weapon type -")]
	public bool Gun;
	public bool Melee;
	public bool Other;

	[Space(10)]
	public Transform bulletOutTransform;
	/// <summary>
	/// This is the number of bullets fired per shot, each with its own spread, while only one round
	/// of BulletCount is spent.
	/// </summary>
	[HideInInspector]
	public int bulletCountToShot = 1;
	/// <summary>
	/// Comes from the level's Speed. It multiplies FireRate and sets the animation speed to its
	/// inverse: Speed 2 doubles the time between shots and plays the animation at half speed.
	/// </summary>
	float AnimSpeed = 1.0f;

	[Header("- Weapon Mesh -")]
	public GameObject Maketas;
	public GameObject Maketas2;
	/// <summary>
	/// Shoot reads Muzzle whenever this is true, so it needs a level whose Blykst is set.
	/// </summary>
	[HideInInspector]
	public bool blykt = true;
	/// <summary>
	/// Each flash scales the 1.5 base size by a random factor in this range: 0.4 to 0.6 gives 0.6
	/// to 0.9.
	/// </summary>
	[HideInInspector]
	public float MinScale = 0.4f;
	[HideInInspector]
	public float MaxScale = 0.6f;
	/// <summary>
	/// Each flash gets a random roll around its local Z axis within these bounds.
	/// </summary>
	float MinRotation = -360.0f;
	float MaxRotaion = 360.0f;
	[Header(" - Reload Sounds - ")]
	public float Volume = 1;

	[Header("- Melee -")]
	public MeleeDamage MeleeScript1;
	public MeleeDamage MeleeScript2;
	[HideInInspector]
	public float meleeDamage;
	[HideInInspector]
	public GameObject bullet;

	[Header("- Anim Speed Change -")]
	public string AnimName;
	public Animation AnimationList;

	[Header("- Maggazine Anim -")]
	public GameObject parentWeapon;
	[HideInInspector]
	public GameObject maggazine;
	/// <summary>
	/// FireRate is the minimum number of seconds between shots, compared against Time.fixedTime.
	/// </summary>
	[HideInInspector]
	public float FireRate;
	float OriginalFireRate;
	/// <summary>
	/// Accuracy is the spread in hundredths per axis: the level's Accuracy 3 gives 20 - 6 = 14, so
	/// each axis varies by up to ±0.14.
	/// </summary>
	[HideInInspector]
	public float Accuracy;
	[HideInInspector]
	public int BulletCount;
	[HideInInspector]
	public int BulletCountMax;
	[HideInInspector]
	public int MagCount;
	[HideInInspector]
	public int MagCountMax;
	public float ReloadSpeed;

	[HideInInspector]
	public GameObject Muzzle;

	[Header("- Shell -")]
	public bool ThrowShell;
	public float WhenToThrow;
	public GameObject Shell;
	public Transform ShellOutPos;

	[Header("- Audio -")]
	public float ShootingVolume;
	public AudioClip Shot1;
	[HideInInspector]
	public bool attachment;
	public AudioClip Shot2;
	public ReloadSoundEvent ReloadSoundM;
	public AudioClip ReloadClip1;
	public AudioClip ReloadClip2;
	public AudioClip ReloadClip3;
	public AudioClip ReloadClip4;
	int ShotTicket1;
	int ShotTicket2;
	int ReloadClip1Ticket;
	int ReloadClip2Ticket;
	int ReloadClip3Ticket;
	int ReloadClip4Ticket;
	AudioMana AudioFX;
	/// <summary>
	/// Counts down by deltaTime while a reload runs; it is reset to ReloadSpeed on each enable and
	/// after each refill.
	/// </summary>
	float ReloadSpeedCountDown;
	/// <summary>
	/// Holds the time of the last shot rather than a countdown. Start seeds it with FireRate, so
	/// the first shot needs fixedTime above twice FireRate.
	/// </summary>
	float FireRateCountDown;
	/// <summary>
	/// Set for 0.05 s after an accepted attack by _TurnOffShotBool; a refused melee or Other
	/// attempt sets it false at once.
	/// </summary>
	[HideInInspector]
	public bool ShotBool = false;
	[HideInInspector]
	public bool ReloadBool = false;

	[Header("- Attachments -")]
	public GameObject Amod;
	public GameObject Bmod;
	public GameObject Cmod;
	public GameObject Dmod;
	public GameObject Amodsw;
	public GameObject Bmodsw;
	public GameObject Cmodsw;
	public GameObject Dmodsw;
	/// <summary>
	/// Loaded only for guns, from the "ACheck" to "DCheck" keys; each true flag shows its mod
	/// object and hides the matching sw object.
	/// </summary>
	[HideInInspector]
	public bool A;
	[HideInInspector]
	public bool B;
	[HideInInspector]
	public bool C;
	[HideInInspector]
	public bool D;

	[Header("- Bomb -")]
	public GameObject Bomb;
	public Transform BombSpawnPos;

	[Header("- Scripts -")]
	public Master uimaster;
	WeaponMainScript weaponMainScript;

	[Header("- Levels -")]
	public WeaponObject[] weaponObject;
	public int Level;

	public Transform Pool;
	[Header("- Pool -")]
	public int pooledAmount = 5;
	public bool willGrow = true;
	/// <summary>
	/// Holds bullets for a gun or bombs for Other; it stays null for melee and when Level is 0.
	/// </summary>
	List<GameObject> pooledBullets;
	LowSettingChange lowsettings;
	InGameStarManager inGameStarManager;

	void Awake () {
		// Found in Awake because OnEnable can run before Start and already writes
		// weaponMainScript.Reload.
		weaponMainScript = GameObject.FindWithTag("WeaponMainScript").GetComponent<WeaponMainScript>();
	}

	void Start () {
		lowsettings = GameObject.FindWithTag("Scripts").GetComponent<LowSettingChange>();
		AudioFX = GameObject.FindWithTag ("AudioFX").GetComponent<AudioMana> ();

		//---- Audio ----
		if (Shot1 != null) {
			// Tickets stay 0 for unassigned clips.
			ShotTicket1 = AudioFX.AddToFXList (Shot1);
		}
		if (Shot2 != null) {
			ShotTicket2 = AudioFX.AddToFXList (Shot2);
		}
		// Reload clips are registered only when a ReloadSoundEvent is assigned; otherwise their
		// tickets stay 0.
		if (ReloadSoundM != null) {
			if (ReloadClip1 != null) {
				ReloadClip1Ticket = AudioFX.AddToFXList (ReloadClip1);
			}
			if (ReloadClip2 != null) {
				ReloadClip2Ticket = AudioFX.AddToFXList (ReloadClip2);
			}
			if (ReloadClip3 != null) {
				ReloadClip3Ticket = AudioFX.AddToFXList (ReloadClip3);
			}
			if (ReloadClip4 != null) {
				ReloadClip4Ticket = AudioFX.AddToFXList (ReloadClip4);
			}
		}

		//Slot suteikimas scripte
		if (Slot == 0) {
			// Only slot 0 also becomes currentWeaponInHands.
			weaponMainScript.Slot0 = this;
			weaponMainScript.currentWeaponInHands = this;
		}
		if (Slot == 1) {
			weaponMainScript.Slot1 = this;
		}
		if (Slot == 2) {
			weaponMainScript.Slot2 = this;
		}
		if (Slot == 3) {
			weaponMainScript.Slot3 = this;
		}
		if (Slot == 4) {
			weaponMainScript.Slot4 = this;
		}
		if (Slot == 5) {
			weaponMainScript.Slot5 = this;
		}
		if (Slot == 6) {
			weaponMainScript.Slot6 = this;
		}
		if (Slot == 7) {
			weaponMainScript.Slot7 = this;
		}
		if (Slot == 8) {
			weaponMainScript.Slot8 = this;
		}
		// -----------------------------------------------------------

		//Kuri level sukrti
		if (SaveLoadManager.Exists ("Weaponlevel" + weaponId.ToString()) && !GameManager.inDebuggingMode) {
			// Outside debugging mode the saved level is used, or 1 if none is saved; in debugging
			// mode Level keeps its inspector value.
			Level = SaveLoadManager.LoadInt ("Weaponlevel" + weaponId.ToString());
		} 
		else if(!GameManager.inDebuggingMode){
			Level = 1;
		}
		// A missing save key leaves that attachment flag as it was.
		if (Gun) {
			if (SaveLoadManager.Exists ("ACheck" + weaponId.ToString())) {
				A = SaveLoadManager.LoadBool ("ACheck" + weaponId.ToString());
			}
			if (SaveLoadManager.Exists ("BCheck" + weaponId.ToString())) {
				B = SaveLoadManager.LoadBool ("BCheck" + weaponId.ToString());
			}
			if (SaveLoadManager.Exists ("CCheck" + weaponId.ToString())) {
				C = SaveLoadManager.LoadBool ("CCheck" + weaponId.ToString());
			}
			if (SaveLoadManager.Exists ("DCheck" + weaponId.ToString())) {
				D = SaveLoadManager.LoadBool ("DCheck" + weaponId.ToString());
			}
			// A true flag shows the mod and hides its sw object only when the mod exists; a false
			// flag shows the sw object and leaves the mod untouched.
			if (A) {
				if(Amod != null){
					Amod.SetActive (true);
					if (Amodsw != null) {
						Amodsw.SetActive (false);
					}
				}

			} else {
				if (Amodsw != null) {
					Amodsw.SetActive (true);
				}

			}
			if (B) {
				if (Bmod != null) {
					Bmod.SetActive (true);
					if (Bmodsw != null) {
						Bmodsw.SetActive (false);
					}
				}

			} else {
				if (Bmodsw != null) {
					Bmodsw.SetActive (true);
				}

			}
			if (C) {
				if (Cmod != null) {
					Cmod.SetActive (true);
					if (Cmodsw != null) {
						Cmodsw.SetActive (false);
					}
				}
			
			} else {
				if (Cmodsw != null) {
					Cmodsw.SetActive (true);
				}

			}
			if (D) {
				if (Dmod != null) {
					Dmod.SetActive (true);
					if (Dmodsw != null) {
						Dmodsw.SetActive (false);
					}
				}

			} else {
				if (Dmodsw != null) {
					Dmodsw.SetActive (true);
				}

			}
		}


		// Level n reads weaponObject[n - 1], so level 1 uses element 0; Level 0 skips both the
		// stats and the pooling.
		if (Level != 0) {
			if (Gun) {
				bullet = weaponObject [Level - 1].Bullet;
				bulletCountToShot = weaponObject [Level - 1].BulletCountToShoot;
				Muzzle = weaponObject [Level - 1].Blykst;
				MinScale = weaponObject [Level - 1].MinScale;
				MaxScale = weaponObject [Level - 1].MaxScale;
				AnimSpeed = weaponObject [Level - 1].Speed;

				int FireRateLvl = weaponObject [Level - 1].FireRate;
				// FireRateLvl 1 to 10 maps to seconds between shots, and any other value leaves
				// FireRate unchanged. For example, level 4 gives 0.30 s, which becomes 0.45 s with
				// Speed 1.5 at the scaling step further down.
				if (FireRateLvl == 1) {
					FireRate = 0.65f;
				} else if (FireRateLvl == 2) {
					FireRate = 0.50f;
				} else if (FireRateLvl == 3) {
					FireRate = 0.40f;
				} else if (FireRateLvl == 4) {
					FireRate = 0.30f;
				} else if (FireRateLvl == 5) {
					FireRate = 0.25f;
				} else if (FireRateLvl == 6) {
					FireRate = 0.20f;
				} else if (FireRateLvl == 7) {
					FireRate = 0.175f;
				} else if (FireRateLvl == 8) {
					FireRate = 0.150f;
				} else if (FireRateLvl == 9) {
					FireRate = 0.125f;
				} else if (FireRateLvl == 10) {
					FireRate = 0.100f;
				}

				Accuracy = 20 - (2 * weaponObject [Level - 1].Accuracy);
				BulletCount = weaponObject [Level - 1].BulletCount;
				// Pocket upgrades add spare magazines on top of the level's magazine size.
				MagCount = weaponObject [Level - 1].MagazineSize + UpgradesManager.pocket;
				// Damage is written onto the bullet prefab's component before the pool is filled,
				// so every copy made from it carries the value. For example, Damage 4 with
				// gunPower 1.5 gives 4 * 5 * 1.5 = 30.
				if (weaponId != 19) {
					ManoBulletMover bulletMover = bullet.GetComponent<ManoBulletMover> ();
					bulletMover.Damage = weaponObject [Level - 1].Damage * 5 * UpgradesManager.gunPower;
				} else {
					ManoBulletMover2 bulletMover = bullet.GetComponent<ManoBulletMover2> ();
					bulletMover.Damage = weaponObject [Level - 1].Damage * 5 * UpgradesManager.gunPower;
				}

			} else if (Melee && weaponObject.Length != 0) {
				// Melee uses twice the level's melee damage, and only when level entries exist;
				// OnEnable passes the value on to the MeleeDamage scripts.
				meleeDamage = weaponObject [Level - 1].MeleeDamage * 2;
				AnimSpeed = weaponObject [Level - 1].Speed;
			}


		}
			
		if (Level != 0) {
			if (Gun) {
				// The pool starts with pooledAmount inactive copies, all parented under Pool.
				pooledBullets = new List<GameObject> ();
				for (int i = 0; i < pooledAmount; i++) {
					GameObject bul = Instantiate (bullet);
					bul.SetActive (false);
					bul.transform.parent = Pool;
					pooledBullets.Add (bul);
				}
			}
			if (Other) {
				pooledBullets = new List<GameObject> ();
				for (int i = 0; i < pooledAmount; i++) {
					GameObject bom = Instantiate (Bomb);
					bom.SetActive (false);
					bom.transform.parent = Pool;
					pooledBullets.Add (bom);
				}
			}
		}
		if (Muzzle != null) {
			// Muzzle is replaced by a scene instance, so each shot moves this copy and not the
			// level prefab.
			Muzzle = Instantiate (Muzzle);
			Muzzle.SetActive (false);
			Muzzle.transform.parent = Pool;
		}


		if (Gun) {
			ReloadSpeedCountDown = ReloadSpeed;

			// Scaling comes after the level stats, so a slower animation also means slower firing.
			FireRate = FireRate*AnimSpeed;

			FireRateCountDown = FireRate;
		}
		// The max values let ReAmmo and Reload restore the counts; for melee they stay 0.
		if (!Melee) {
			BulletCountMax = BulletCount;
			MagCountMax = MagCount;
		}

		//ReloadSound script

	
		if (Slot == 0 && ReloadSoundM != null) {
			// Slot 0 passes its volume and first two tickets here, and the OnEnable call below
			// passes all four.
			ReloadSoundM.Volume = Volume;
			ReloadSoundM.ticket1 = ReloadClip1Ticket;
			ReloadSoundM.ticket2 = ReloadClip2Ticket;
		}
		if (Slot != 0) {
			// Start keeps running after this deactivation, so the star manager lookup below still
			// happens.
			gameObject.SetActive (false);
		}
		inGameStarManager = GameObject.FindGameObjectWithTag ("StarManager").GetComponent<InGameStarManager> ();
		// The weapon in hand from the start ran OnEnable before the stats above were set, so it
		// hands its damage, rounds and speed on again.
		if (Slot == 0) {
			OnEnable ();
		}
	}

	void OnEnable(){
		// Switching to this weapon clears the shared reload flag and restarts the reload timer, so
		// an interrupted reload starts over.
		weaponMainScript.Reload = false;
		ReloadSpeedCountDown = ReloadSpeed;
		if (!Other) {
			if(Maketas != null){
				Maketas.SetActive (true);
			}

		} else if (BulletCount > 0) {
			if (Maketas != null) {
				Maketas.SetActive (true);
			}
		}
		if (Maketas2 != null) {
			Maketas2.SetActive (true);
		}
		if (Melee) {
			if (MeleeScript1 != null) {
				MeleeScript1.SetDamage (meleeDamage);
			}
			if (MeleeScript2 != null) {
				MeleeScript2.SetDamage (meleeDamage);
			}
		}
		//UI
		if (Gun) {
			// Guns show rounds and magazines, Other shows rounds only, and melee clears the count
			// text.
			uimaster.bullets = BulletCount;
			uimaster.mags = MagCount;
			uimaster.UpdateBulletCount ();
		} else if (Other) {
			uimaster.bullets = BulletCount;
			uimaster.OtherText ();
		} else {
			uimaster.Blank ();
		}
		uimaster.name = weaponName;
		uimaster.UpdateName ();
		//Anim Speed
		AnimSpeedChange();

		//Reload sound script enable
		if (ReloadSoundM != null) {
			ReloadSoundM.Volume = Volume;
			ReloadSoundM.ticket1 = ReloadClip1Ticket;
			ReloadSoundM.ticket2 = ReloadClip2Ticket;
			ReloadSoundM.ticket3 = ReloadClip3Ticket;
			ReloadSoundM.ticket4 = ReloadClip4Ticket;
		}
	}

	void AnimSpeedChange(){
		if (AnimationList != null) {
			// AnimSpeed 2 plays the clip at 0.5 speed, so attacks take twice as long.
			AnimationList [AnimName].speed = (1.0f/AnimSpeed);
		}
	}

	void OnDisable(){
		if (Maketas != null) {
			Maketas.SetActive (false);
		}
		if (Maketas2 != null) {
			Maketas2.SetActive (false);
		}
	}

	// Update is called once per frame
	void Update () {
		// Only guns reload automatically, checked every frame.
		if (Gun) {
			Reload ();
		}
	}

	public void Shoot(){
		if (Gun) {
			// A shot needs a round left and the fixed time past the last shot plus FireRate: if
			// the last shot was at 10.0 and FireRate is 0.3, the next shot is allowed after 10.3.
			if (BulletCount > 0 && Time.fixedTime > FireRateCountDown + FireRate) {
				ShotBool = true;
				weaponMainScript.Shot = true;

				// With an attachment, Shot2 plays instead of Shot1.
				if (!attachment) {
					if (Shot1 != null) {
						AudioFX.PlayFxV (ShotTicket1, ShootingVolume);
					}
				} else {
					AudioFX.PlayFxV (ShotTicket2, ShootingVolume);
				}

				Timing.RunCoroutine (_TurnOffShotBool());

				for (int i = 0; i < bulletCountToShot; i++) {
					// Each axis gets an offset of up to Accuracy/100, added to the barrel's
					// forward direction; only the resulting direction matters once it is assigned
					// to forward.
					Vector3 randomAccuracyVector = new Vector3 (
						                              UnityEngine.Random.Range (-Accuracy, Accuracy),
						                              UnityEngine.Random.Range (-Accuracy, Accuracy),
						                              UnityEngine.Random.Range (-Accuracy, Accuracy)) / 100.0f;

					Vector3 direction = bulletOutTransform.transform.forward + randomAccuracyVector;

					GameObject bullet = GetPooledObject ();
					// An empty pool that may not grow gives no bullet.
					if (bullet == null) {
						break;
					}
					bullet.transform.position = bulletOutTransform.position;
					bullet.transform.rotation = bulletOutTransform.rotation;
					bullet.transform.forward = direction;
					bullet.SetActive (true);
				}


				// One round is spent per shot, however many bullets left the barrel.
				BulletCount--;
				uimaster.bullets = BulletCount;
				uimaster.UpdateBulletCount ();

				// Stamps this shot's time for the rate check.
				FireRateCountDown = Time.fixedTime;

				if (blykt) {
					Muzzle.transform.position = bulletOutTransform.position;
					Muzzle.transform.rotation = bulletOutTransform.rotation;
					// For example, a random factor of 0.5 gives a flash scale of 0.75 on every
					// axis.
					Muzzle.transform.localScale = new Vector3 (1.5f, 1.5f, 1.5f) * Random.Range (MinScale, MaxScale);
					Muzzle.transform.rotation *= Quaternion.Euler (0, 0, Random.Range (MinRotation, MaxRotaion));
					Muzzle.SetActive (true);
				}

				// Shells appear only when the low-settings option allows them. A WhenToThrow of 0
				// spawns the shell at once; any other value delays it through Invoke. Each shell
				// is destroyed after 2 s.
				if (ThrowShell && lowsettings.Shells) {
					if (WhenToThrow == 0) {
						GameObject shellPart = Instantiate (Shell, ShellOutPos.position, ShellOutPos.rotation);
						Destroy (shellPart.gameObject, 2f);
					}else{
						Invoke ("ShellEjact", WhenToThrow);
					}
				}

				if (BulletCount == 0) {
					// An empty gun enters Reload straight away, and Update keeps calling it until
					// the refill completes.
					Reload ();
				}
				inGameStarManager.GunShotStarTracking ();
			}
		} else if (Melee) {
			// Melee attacks only while the AnimName clip is not playing, so a new swing cannot
			// start mid-swing.
			if (!AnimationList.GetComponent<Animation>().IsPlaying(AnimName)) {
				ShotBool = true;
				weaponMainScript.Shot = true;

				Timing.RunCoroutine (_TurnOffShotBool());
				inGameStarManager.MeleeHitStarTracking ();
			}else{
				ShotBool = false;
			}
		} else if (Other) {
			if (BulletCount > 0) {
				if (Time.fixedTime > FireRateCountDown + FireRate) {
					ShotBool = true;
					weaponMainScript.Shot = true;

					Timing.RunCoroutine (_TurnOffShotBool());
					
					BulletCount--;
					uimaster.bullets = BulletCount;
					uimaster.OtherText ();
					if (BulletCount <= 0) {
						Maketas.SetActive (false);
					}

					GameObject bullet = GetPooledObject ();
					// An empty pool skips the spawn, but the round is already spent.
					if (bullet != null) {
						bullet.transform.position = BombSpawnPos.position;
						bullet.transform.rotation = BombSpawnPos.rotation;
						bullet.SetActive (true);
					}

					FireRateCountDown = Time.fixedTime;
					inGameStarManager.BombUsedStarTracking ();
				} else {
					ShotBool = false;
				}
			}
		}
	}

	void ShellEjact(){
		GameObject shellPart = Instantiate (Shell, ShellOutPos.position, ShellOutPos.rotation);
		Destroy (shellPart.gameObject, 2f);
	}

	/// <summary>
	/// Refills spare magazines to the maximum (not the rounds loaded) and plays FX ticket 1;
	/// nothing happens for melee or when already full.
	/// </summary>
	public void ReAmmo(){
		if (!Melee && MagCount != MagCountMax) {
			MagCount = MagCountMax;
			UpdateUI ();
			AudioFX.PlayFx (1);
		}
	}

	/// <summary>
	/// Adds a single magazine unless full, and returns the weapon name, with " Full" appended when
	/// nothing was added. The count text is not refreshed here.
	/// </summary>
	public string ReAmmoFromAmmoDrop(){
		if (MagCount != MagCountMax) {
			MagCount++;
			AudioFX.PlayFx (1);
			return weaponName;
		}
		AudioFX.PlayFx (1);
		return (weaponName + " Full");
	}

	/// <summary>
	/// Reload progresses only while the gun is empty, a magazine is left and FireRate has passed
	/// since the last shot. Each call subtracts one frame's time, and once below 0 the gun refills
	/// to BulletCountMax and spends one magazine. For example, a ReloadSpeed of 1.5 at 60 frames
	/// per second takes about 90 frames.
	/// </summary>
	void Reload(){
		if (BulletCount <= 0 && MagCount > 0 && Time.time > (FireRateCountDown + FireRate)) {
			ReloadBool = true;
			weaponMainScript.Reload = true;
			ReloadSpeedCountDown -= Time.deltaTime;
			if (ReloadSpeedCountDown < 0) {
				BulletCount = BulletCountMax;
				MagCount -= 1;
				uimaster.bullets = BulletCount;
				uimaster.mags = MagCount;
				uimaster.UpdateBulletCount ();
				ReloadSpeedCountDown = ReloadSpeed;
				ReloadBool = false;
				weaponMainScript.Reload = false;
			}
		}

	}

	/// <summary>
	/// Returns the first inactive pooled object. With willGrow it otherwise adds a new bullet or
	/// bomb under Pool. It returns null when growth is off and all objects are busy, or when the
	/// weapon is neither Gun nor Other.
	/// </summary>
	public GameObject GetPooledObject(){
		//pirma ciklas grazinti ijungtus nn naudojamus GameObjectus
		for (int i = 0; i < pooledBullets.Count; i++) {
			if (!pooledBullets [i].activeInHierarchy) {
				return pooledBullets [i];
			}
		}
		//antras collback grazinti nnnaudojamus GameObjectus bet kurius
		if (willGrow) {
			if (Gun) {
				GameObject bul = Instantiate (bullet);
				bul.transform.parent = Pool;
				pooledBullets.Add (bul);
				return bul;
			} else if (Other) {
				GameObject bom = Instantiate (Bomb);
				bom.transform.parent = Pool;
				pooledBullets.Add (bom);
				return bom;
			} else {
				print ("No bullet/bomb");
				return null;
			}

		}
		//trecias collback grazinti null
		return null;
	}

	/// <summary>
	/// Pushes both counts to the UI, used after ReAmmo changes MagCount.
	/// </summary>
	public void UpdateUI(){
		uimaster.bullets = BulletCount;
		uimaster.mags = MagCount;
		uimaster.UpdateBulletCount ();
	}
	/// <summary>
	/// Clears both attack flags 0.05 s after an attack; overlapping attacks each start their own
	/// timer.
	/// </summary>
	IEnumerator<float> _TurnOffShotBool(){
		yield return Timing.WaitForSeconds (0.05f);
		ShotBool = false;
		weaponMainScript.Shot = false;
		yield break;
	}
}

/*
 * Keeps the player's weapons in nine slots and routes input to the one in hand. Shoot(0) or
 * holding LeftShift fires currentWeaponInHands every frame. LeftAlt or WeaponChangeButton cycles
 * CurrentWeapon, and ChangeWeapon then shows only that slot and passes its weaponId to ArmPostion.
 * One second after Start, the slots' weapon ids are copied into slotsNumArray and sorted into
 * pistol, rifle, shotgun and explosive groups. GetRandomWeaponType reads the static flags of those
 * groups to pick a kind of weapon the loadout holds.
 */
using UnityEngine;
using System.Collections.Generic;

public class WeaponMainScript : MonoBehaviour {
    
    public ManoWeaponScript currentWeaponInHands;
	public int CurrentWeapon;
	
	public ManoWeaponScript Slot0;
	public ManoWeaponScript Slot1;
	public ManoWeaponScript Slot2;
	public ManoWeaponScript Slot3;
	public ManoWeaponScript Slot4;
	public ManoWeaponScript Slot5;
	public ManoWeaponScript Slot6;
	public ManoWeaponScript Slot7;
	public ManoWeaponScript Slot8;

	public int SlotNum;
	private bool shoot;
	private int faze;
	public int weaponID;
	
	public bool Shot;
	public bool Reload;
	
	public ArmPosition ArmPostion;
	public WeaponAnimMagFix weaponAnimMagFix;

    [Header("Weapon Type")]
    public int[] slotsNumArray;
	/// <summary>
	/// Static, so shared by every instance and read by the static GetRandomWeaponType. They stay
	/// false until WeaponTypeSetUp runs and are cleared in OnDestroy.
	/// </summary>
	private static bool pistol;
	private static bool rifle;
	private static bool shotGun;
	private static bool explosive;
	
	/// <summary>
	/// These lists hold indices into slotsNumArray, that is slot numbers, not weapon ids.
	/// WeaponTypeSetUp only appends, so they grow if it runs again.
	/// </summary>
	public List<int> pistols;
	public List<int> rifles;
	public List<int> shotguns;
	public List<int> explosives;


    void Start()
    {
        // Because of the one-second delay, GetRandomWeaponType returns 0 before then, and the slot
        // fields are read at that moment, not at Start.
        Invoke("SetUpSlotNumArray", 1f);
    }

	public void WeaponChangeButton(){
		CurrentWeapon++;
		
		// Wraps past SlotNum: with SlotNum 3 the order is 0, 1, 2, 3, 0, so slots above SlotNum
		// are never reached this way.
		if(CurrentWeapon >= (SlotNum+1)){
			CurrentWeapon = 0;
		}

		weaponAnimMagFix.WeaponChange();
		ChangeWeapon();
	}


	void Update (){
		// shoot stays true from Shoot(0) until Shoot gets any other faze, so firing repeats every
		// frame in between.
		if(shoot == true){		
		currentWeaponInHands.Shoot();
		}
		
		
		if(Input.GetKey(KeyCode.LeftShift)){		
		currentWeaponInHands.Shoot();		
		}

		if(Input.GetKeyDown(KeyCode.LeftAlt)){
			WeaponChangeButton();
		}
	}


	public void ChangeWeapon(){
		// Each block shows its slot if it is chosen and hides it otherwise. An empty chosen slot
		// calls WeaponChangeButton, which advances and re-runs this method, so the selection moves
		// on to the next filled slot.
		if(CurrentWeapon==0){
		 if(Slot0 != null){
		 Slot0.gameObject.SetActive(true);
		 currentWeaponInHands = Slot0;
		 }else if(Slot0 == null){
		 	WeaponChangeButton();
		 }
		}else if(Slot0 != null){
		Slot0.gameObject.SetActive(false);		
		}		
		
		if(CurrentWeapon==1){
		 if(Slot1 != null){
		 Slot1.gameObject.SetActive(true);
		 currentWeaponInHands = Slot1;		 
		 }else if(Slot1 == null){
		 	WeaponChangeButton();
		 }
		
		}else if(Slot1 != null){
		Slot1.gameObject.SetActive(false);
		}
		
		if(CurrentWeapon==2){
		 if(Slot2 != null){
		 Slot2.gameObject.SetActive(true);
		 currentWeaponInHands = Slot2;		 
		 }else if(Slot2 == null){
		 	WeaponChangeButton();
		 }
		
		}else if(Slot2 != null){
		Slot2.gameObject.SetActive(false);
		}
		
		if(CurrentWeapon==3){
		 if(Slot3 != null){
		 Slot3.gameObject.SetActive(true);
		 currentWeaponInHands = Slot3;		 
		 }else if(Slot3 == null){
		 	WeaponChangeButton();
		 }
		
		}else if(Slot3 != null){
		Slot3.gameObject.SetActive(false);
		}
				
		if(CurrentWeapon==4){
		 if(Slot4 != null){
		 Slot4.gameObject.SetActive(true);
		 currentWeaponInHands = Slot4;		 
		 }else if(Slot4 == null){
		 	WeaponChangeButton();
		 }
		
		}else if(Slot4 != null){
		Slot4.gameObject.SetActive(false);
		}
		
		if(CurrentWeapon==5){
		 if(Slot5 != null){
		 Slot5.gameObject.SetActive(true);
		 currentWeaponInHands = Slot5;		 
		 }else if(Slot5 == null){
		 	WeaponChangeButton();
		 }
		
		}else if(Slot5 != null){
		Slot5.gameObject.SetActive(false);
		}
		
		if(CurrentWeapon==6){
		 if(Slot6 != null){
		 Slot6.gameObject.SetActive(true);
		 currentWeaponInHands = Slot6;		 
		 }else if(Slot6 == null){
		 	WeaponChangeButton();
		 }
		
		}else if(Slot6 != null){
		Slot6.gameObject.SetActive(false);
		}
		
		if(CurrentWeapon==7){
		 if(Slot7 != null){
		 Slot7.gameObject.SetActive(true);
		 currentWeaponInHands = Slot7;		 
		 }else if(Slot7 == null){
		 	WeaponChangeButton();
		 }
		
		}else if(Slot7 != null){
		Slot7.gameObject.SetActive(false);
		}
		
		if(CurrentWeapon==8){
		 if(Slot8 != null){
		 Slot8.gameObject.SetActive(true);
		 currentWeaponInHands = Slot8;		 
		 }else if(Slot8 == null){
		 	WeaponChangeButton();
		 }
		
		}else if(Slot8 != null){
		Slot8.gameObject.SetActive(false);
		}


		// currentWeaponInHands must be non-null here, since its weaponId is what ArmPostion
		// receives.
		weaponID = currentWeaponInHands.weaponId;
		ArmPostion.ID = weaponID;
	}
	
	
	public void Shoot(int faze ){
				
		// faze 0 starts continuous firing; any other value stops it.
		if(faze == 0){
		shoot = true;
		}else{
		shoot = false;
		}
		
	}
	
	void OnDisable(){
		// Clears held firing, so Update does not resume shooting when the object is enabled again.
		shoot = false;
		Shot = false;
	}
	void OnDestroy(){
		pistol = false;
		rifle = false;
		shotGun = false;
		explosive = false;
		}
	
	
	public void ReAmmo(){
		currentWeaponInHands.ReAmmo();
	}
	
	void SetUpSlotNumArray()
	{
		// Index 0 is not filled here and keeps its inspector value; slotsNumArray needs at least
		// nine entries for index 8.
		if(Slot1 != null)
			slotsNumArray[1] = Slot1.weaponId;
		
		if(Slot2 != null)
			slotsNumArray[2] = Slot2.weaponId;
		
		if(Slot3 != null)
			slotsNumArray[3] = Slot3.weaponId;
		
		if(Slot4 != null)
			slotsNumArray[4] = Slot4.weaponId;
		
		if(Slot5 != null)
			slotsNumArray[5] = Slot5.weaponId;
		
		if(Slot6 != null)
			slotsNumArray[6] = Slot6.weaponId;
		
		if(Slot7 != null)
			slotsNumArray[7] = Slot7.weaponId;
		
		if(Slot8 != null)
			slotsNumArray[8] = Slot8.weaponId;
		
		WeaponTypeSetUp();
	}
	
	void WeaponTypeSetUp()
	{
		// Example: Slot3 holding id 13 puts 3 into shotguns and sets shotGun. Ids outside the
		// listed sets, including 0, join no group.
		for(int i = 0 ; i < slotsNumArray.Length ; i ++)
		{
			// Pistols
			if(slotsNumArray[i] == 1 || slotsNumArray[i] == 2 || slotsNumArray[i] == 3 || slotsNumArray[i] == 4)
			{
				pistol = true;
				pistols.Add(i);
			}
			// Rifles
			else if(slotsNumArray[i] == 5 || slotsNumArray[i] == 6 || slotsNumArray[i] == 7 || slotsNumArray[i] == 8 ||
				    slotsNumArray[i] == 9 || slotsNumArray[i] == 10 || slotsNumArray[i] == 11 || slotsNumArray[i] == 16 || slotsNumArray[i] == 17)
			{
				rifle = true;
				rifles.Add(i);
			}
			// ShotGuns
			else if (slotsNumArray[i] == 12 || slotsNumArray[i] == 13 || slotsNumArray[i] == 14 || slotsNumArray[i] == 15)
			{
				shotGun = true;
				shotguns.Add(i);
			}
			// Other
			else if(slotsNumArray[i] == 18 || slotsNumArray[i] == 19)
			{
				explosive = true;
				explosives.Add(i);
			}
		}
	}
	
	public static int GetRandomWeaponType()
	{
		// Returns 1 for pistol, 2 for rifle, 3 for shotgun or 4 for explosive, chosen uniformly
		// among the kinds present, or 0 when none is present.
		List<int> tempList = new List<int>();
		if(pistol)
			tempList.Add(1);
		if(rifle)
			tempList.Add(2);
		if(shotGun)
			tempList.Add(3);
		if(explosive)
			tempList.Add(4);
		
		if(tempList.Count != 0)
			return tempList[Random.Range(0,tempList.Count)];
		else
			return 0;
	}//end of GetRandomWeaponType
	
	static string GetWeaponNameAmmo()
	{
		return null;
	}
}//end of WeaponMainScript

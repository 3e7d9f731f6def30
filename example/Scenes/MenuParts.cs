using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// What the menu scenes (0 to 2) have in common, made in code: silent clips, the UI sounds, the
/// purse, a scene loader, popups and the slot machine with its reels.
/// </summary>
static class MenuParts
{
    /// <summary>
    /// A placeholder clip of silence that lasts that many seconds.
    /// </summary>
    public static AudioClip Clip(string name, float seconds)
    {
        return AudioClip.Create(name, (int)(44100 * seconds), 1, 44100, false);
    }

    /// <summary>
    /// UISFX with the fourteen UI clips its callers play by index (2 to 13).
    /// </summary>
    public static UISFX Sounds()
    {
        UISFX sounds = Build.Add<UISFX>("UISFX");
        sounds.gameObject.AddComponent<AudioSource>().playOnAwake = false;
        sounds.clips = new AudioClip[14];
        for (int i = 0; i < sounds.clips.Length; i++)
        {
            sounds.clips[i] = Clip("UI " + i, 0.3f);
        }
        return sounds;
    }

    /// <summary>
    /// A button object whose LoadLevel loads that scene.
    /// </summary>
    public static LoadLevel Loader(string name, int sceneIndex, Transform parent = null)
    {
        LoadLevel loader = Build.Add<LoadLevel>(name, parent);
        loader.sceneIndex = sceneIndex;
        OnClick(loader.gameObject, loader.gameObject, "LoadSceneSelected");
        return loader;
    }

    /// <summary>
    /// Adds a Button to the object, its onClick sending the method to the target.
    /// </summary>
    public static Button OnClick(GameObject button, GameObject target, string method, object argument = null)
    {
        Button added = button.AddComponent<Button>();
        added.onClick.AddListener(() => target.SendMessage(method, argument, SendMessageOptions.RequireReceiver));
        return added;
    }

    /// <summary>
    /// A popup panel, hidden until the game shows it.
    /// </summary>
    public static GameObject PopUp(string name, Transform parent)
    {
        return Build.Obj(name, parent, null, false);
    }

    /// <summary>
    /// The slot machine: three reels that symbols slide down (the five symbol prefabs in the
    /// order SlotMachineMano reads them: fang, present, attachment, ducks, tooth), the duck
    /// counter with its pop animation, and Slot777Mano with its prize popups, each closed by its
    /// button (FangsWinPopUpClose, ...), which also shows the purse where there is one. Its root is
    /// named SlotMachine; the day select's leaves masterInWeapons and the purse empty (it rolls
    /// no attachments and shows no purse).
    /// </summary>
    public static SlotMachineMano SlotMachine(Transform parent, bool active, bool daySelect, UISFX sounds, Money money, MasterInWeapons masterInWeapons, MoneyPurchaseText purse)
    {
        SlotMachineMano machine = Build.Add<SlotMachineMano>("SlotMachine", parent, null, active);
        Transform root = machine.transform;
        machine.DaySelect = daySelect;
        machine.soundFx = sounds;

        DuckAmountManager ducks = Build.Add<DuckAmountManager>("Ducks", root);
        machine.duckAmountManager = ducks;
        machine.ducksCount = Build.Text("DucksCount", root, "0");
        Animation pop = machine.ducksCount.gameObject.AddComponent<Animation>();
        AnimationClip popClip = new AnimationClip();
        popClip.name = "Ducks Bigger";
        popClip.length = 0.3f;
        pop.AddClip(popClip, popClip.name);
        machine.ducksSkAnim = machine.ducksCount.gameObject.AddComponent<DucksBiggerAnim>();
        machine.ducksSkAnim.anim = pop;

        GameObject[] symbols = new GameObject[5];
        string[] symbolNames = { "Fang", "Present", "Attachment", "Duck", "Tooth" };
        for (int i = 0; i < symbols.Length; i++)
        {
            symbols[i] = Build.Obj(symbolNames[i]);
            symbols[i].transform.position = new Vector3(0f, 300f, 0f);
            symbols[i].AddComponent<Image>();
            symbols[i].AddComponent<SpinMano>();
            Host.MakePrefab(symbols[i]);
        }
        machine.Slot1 = symbols;
        machine.Slot2 = symbols;
        machine.Slot3 = symbols;

        GameObject[] reels = new GameObject[3];
        GameObject[] shown = new GameObject[3];
        for (int i = 0; i < reels.Length; i++)
        {
            reels[i] = Build.Obj("Reel" + (i + 1), root);
            // The symbol the reel shows before its first spin, resting in the middle.
            shown[i] = Build.Obj("Reel" + (i + 1) + "Symbol", reels[i].transform);
            shown[i].AddComponent<Image>();
            shown[i].AddComponent<SpinMano>().Stop = true;
        }
        machine.FirstReel = reels[0];
        machine.SecondReel = reels[1];
        machine.ThirdReel = reels[2];
        machine.FirstImg = shown[0];
        machine.SecondImg = shown[1];
        machine.ThirdImg = shown[2];

        Slot777Mano prizes = Build.Add<Slot777Mano>("Prizes", root);
        machine.Slot777mano = prizes;
        prizes.money = money;
        prizes.duckAmountManager = ducks;
        prizes.masterInWeapons = masterInWeapons;
        prizes.ducksCount = machine.ducksCount;
        prizes.fangsPopUp = PopUp("FangsWinPopUp", root);
        prizes.toothPopUp = PopUp("ToothWinPopUp", root);
        prizes.ducksPopUp = PopUp("DucksWinPopUp", root);
        prizes.weaponModPopUp = PopUp("AttachmentWinPopUp", root);
        prizes.weaponModText = Build.Text("AttachmentWinText", prizes.weaponModPopUp.transform);
        prizes.presentPopUp = PopUp("PresentWinPopUp", root);
        prizes.presentText = Build.Text("PresentWinText", prizes.presentPopUp.transform);
        prizes.nepakankaPopUp = PopUp("NotEnoughDucksPopUp", root);
        foreach (GameObject popUp in new[] { prizes.fangsPopUp, prizes.toothPopUp, prizes.ducksPopUp, prizes.weaponModPopUp, prizes.presentPopUp })
        {
            Button close = Build.Add<Button>(popUp.name + "Close", popUp.transform);
            close.onClick.AddListener(() => popUp.SetActive(false));
            if (purse != null) close.onClick.AddListener(purse.UpdateText);
        }

        OnClick(Build.Obj("Spin", root), machine.gameObject, "StartSpin");
        return machine;
    }
}

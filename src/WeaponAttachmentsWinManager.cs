/*
 * Holds only a serialized list of bool flags, with no behaviour of its own.
 */
using System.Collections.Generic;
using UnityEngine;

public class WeaponAttachmentsWinManager : MonoBehaviour
{
    public List<bool> weaponAttachmentsList;
}

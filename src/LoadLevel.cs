using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Loads the scene whose build index is set here (0 Menu, 1 WeaponSelect, 2 SelectDay, 3 Day).
/// </summary>
public class LoadLevel : MonoBehaviour
{
    public int sceneIndex;

    public void LoadSceneSelected()
    {
        SceneManager.LoadScene(sceneIndex);
    }
}

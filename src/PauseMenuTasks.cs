/*
 * Marks a pause-menu task row as failed: each TaskNFailed tints that row's text with the shared
 * color and hides its two images. InGameStarManager.TaskFailure calls the method for the slot
 * holding the failed task; nothing here restores a row.
 */
using UnityEngine;
using UnityEngine.UI;

public class PauseMenuTasks : MonoBehaviour {
    public Color color;
    [Header("Task 1")]
    public Text task1;
    public GameObject task1Img1;
    public GameObject task1Img2;
    [Header("Task 2")]
    public Text task2;
    public GameObject task2Img1;
    public GameObject task2Img2;
    [Header("Task 3")]
    public Text task3;
    public GameObject task3Img1;
    public GameObject task3Img2;
    public void Task1Failed()
    {
        task1.color = color;
        task1Img1.SetActive(false);
        task1Img2.SetActive(false);
    }
    public void Task2Failed()
    {
        task2.color = color;
        task2Img1.SetActive(false);
        task2Img2.SetActive(false);
    }
    public void Task3Failed()
    {
        task3.color = color;
        task3Img1.SetActive(false);
        task3Img2.SetActive(false);
    }
}

/*
 * Loads the scene named by targetSceneName ("stage1" unless changed in the inspector) when Z is
 * pressed.
 */
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.SceneManagement;

public class returnatitle : MonoBehaviour
{
    public string targetSceneName = "stage1";

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Z))
        {
            SwitchScene();
        }
    }

    void SwitchScene()
    {
        SceneManager.LoadScene(targetSceneName);
    }
}

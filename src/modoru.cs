/*
 * Wires the attached Button to load the scene named by targetSceneName, which defaults to "select"
 * and can be changed in the inspector.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class modoru : MonoBehaviour
{
    public string targetSceneName = "select"; // 戻りたいシーンの名前

    void Start()
    {
        Button button = GetComponent<Button>();

        if (button != null)
        {
            // Without a Button on this object, no listener is added and the script does nothing.
            button.onClick.AddListener(SwitchScene);
        }
    }

    void SwitchScene()
    {
        SceneManager.LoadScene(targetSceneName);
    }
}

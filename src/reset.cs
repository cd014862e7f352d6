/*
 * Wires the attached Button to load the scene named by targetSceneName, which defaults to "bonus1"
 * and can be changed in the inspector.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class reset : MonoBehaviour
{
    public string targetSceneName = "bonus1"; // 遷移先のシーン名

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

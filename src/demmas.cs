using UnityEngine;
using UnityEngine.SceneManagement;

public class demmas : MonoBehaviour
{
    public string targetSceneName = "stage1"; // 次のシーンの名前

    // フレームごとにスペースキー入力をチェック
    void Update()
    {
        // GetKeyDown fires only on the frame of the press, so holding Space switches once.
        if (Input.GetKeyDown(KeyCode.Space))
        {
            SwitchScene();
        }
    }

    // シーン切り替えを実行
    void SwitchScene()
    {
            // Loads targetSceneName. The scene must be in the build settings.
            SceneManager.LoadScene(targetSceneName);
    }
}

/*
 * Controls a scene-change button that starts non-interactable and reads the three stored stage
 * best scores once at start. score3000on is set only when all three reach 3000. Other scripts
 * unlock the button: EnableButton does so unconditionally, and EnableButton2 does so only when
 * that flag is set. buttonon then loads targetSceneName. Start must run first, since it fetches
 * the Button both unlock methods use.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.IO;

public class eveon : MonoBehaviour
{
    public bool score3000on = false; 
    public string targetSceneName = "stage1"; // 遷移先のシーンの名前
    Button button;


     // jsonファイルのパスを直接指定
    const string jsonFilePath = "Assets/data.json";

    void Start()
    {
        // The button stays locked until seserihu calls EnableButton or EnableButton2.
        button = GetComponent<Button>();
        button.interactable = false;
        DisplayFirstScore();

    }

    public void EnableButton2()
    {
        if (score3000on == true)
        {
            button.interactable = true; // ボタンを有効化する
        }
        
    }

     public void EnableButton()
    {
            button.interactable = true; // ボタンを有効化する
    }

    public void buttonon()
    {
            SceneManager.LoadScene(targetSceneName);
    }


    void DisplayFirstScore()
    {
        ScoreData data = LoadScoreData();

        // 配列が存在し、要素が3つ以上あるか確認
        if (data.scores != null && data.scores.Length > 2)
        {
            // 1～3番目の値を確認
            float firstArrayFirstValue = data.scores[0];
            float firstArrayFirstValue2 = data.scores[1];
            float firstArrayFirstValue3 = data.scores[2];
            Debug.Log(firstArrayFirstValue);
            Debug.Log(firstArrayFirstValue2);
            Debug.Log(firstArrayFirstValue3);


            // Example: 3200, 3000 and 2999 leave the flag false, because every one of the three
            // must be at least 3000.
            if (firstArrayFirstValue >= 3000 && firstArrayFirstValue2 >= 3000 && firstArrayFirstValue3 >= 3000)
            {
                score3000on = true;
            }
            else
            {
                score3000on = false;
            }
        }
        else
        {
            // With fewer than three scores, the flag keeps its previous value, which is false
            // unless it was set in the inspector.
            Debug.Log("配列が存在しないか、不足しています。");
        }
    }

    ScoreData LoadScoreData()
    {
        // JSONファイルが存在するか確認
        if (File.Exists(jsonFilePath))
        {
            // JSONをファイルから読み込んでオブジェクトに変換
            string json = File.ReadAllText(jsonFilePath);
            return JsonUtility.FromJson<ScoreData>(json) ?? new ScoreData();
        }
        else
        {
            Debug.LogError("指定されたJSONファイルが存在しません。");
            // The fallback has a null scores array, which DisplayFirstScore treats the same as too
            // few scores.
            return new ScoreData();
        }
    }

        [System.Serializable]
    public class ScoreData
    {
        /// <summary>
        /// savescore stores per-stage best scores at indexes 0 to 2 and the latest score at index
        /// 3.
        /// </summary>
        public float[] scores;
    }
}

/*
 * Shows the third stage's best score, index 2 of the stored array, in scoreText once at start.
 * LoadScoreData reads the JSON file if it exists and otherwise returns a ScoreData whose array is
 * null. DisplayFirstScore treats a null array like a short one and only logs it.
 */
using UnityEngine;
using UnityEngine.UI;
using System.IO;

public class tex3 : MonoBehaviour
{
    public Text scoreText; // スコアを表示するUI Textコンポーネント

    // jsonファイルのパスを直接指定
    const string jsonFilePath = "Assets/data.json";

    void Start()
    {
        DisplayFirstScore();
    }

    void DisplayFirstScore()
    {
        ScoreData data = LoadScoreData();

        // 配列が存在し、要素が3つ以上あるか確認
        if (data.scores != null && data.scores.Length > 2)
        {
            // 3番目の値を表示
            float firstArrayFirstValue = data.scores[2];

            // UI Textにスコアを表示
            if (scoreText != null)
            {
                // Example: a stored 2450 is shown as the label followed by 2450, and the text is
                // not updated again after start.
                scoreText.text = "最高スコア" + firstArrayFirstValue;
            }
            else
            {
                Debug.LogError("UI Textがアタッチされていません。");
            }
        }
        else
        {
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
            // A null parse result is replaced so that data.scores can be checked without a null
            // object.
            return JsonUtility.FromJson<ScoreData>(json) ?? new ScoreData();
        }
        else
        {
            Debug.LogError("指定されたJSONファイルが存在しません。");
            return new ScoreData();
        }
    }

    [System.Serializable]
    public class ScoreData
    {
        /// <summary>
        /// savescore keeps the best score for stage3 at index 2.
        /// </summary>
        public float[] scores;
    }
}

/*
 * Shows the latest score, index 3 of the stored array, in displayText once at start, after a fixed
 * label. If the file is missing or the array has fewer than four entries, nothing is shown. An
 * unassigned Text is logged as an error instead.
 */
using UnityEngine;
using UnityEngine.UI; 
using System.IO;

public class loaddata : MonoBehaviour
{

    public Text displayText; 

   // jsonファイルのパスを直接指定
    const string jsonFilePath = "Assets/data.json";

     void Start()
    {
        LoadAndDisplayData();
    }

    void LoadAndDisplayData()
    {
        ScoreData data = LoadScoreData();

        // Length > 3 guarantees that index 3 exists. The null array from a missing file falls into
        // the else branch.
        if (data.scores != null && data.scores.Length > 3)
        {
            float firstArrayFirstValue = data.scores[3];
            if (displayText != null)
            {
            // Concatenating a float uses its default formatting, so a stored 1500 appears as 1500
            // with no decimals.
            displayText.text = "スコア" + firstArrayFirstValue;
            }
            else
            {
                Debug.LogError("UI Textがアタッチされていません。");
            }
        }
        else
        {
            Debug.Log("4番目の配列が存在しないか、不足しています。");
        }
    }

    ScoreData LoadScoreData()
    {
        // JSONファイルが存在するか確認
        if (File.Exists(jsonFilePath))
        {
            // JSONをファイルから読み込んでオブジェクトに変換
            string json = File.ReadAllText(jsonFilePath);
            // A null parse result is replaced so that data.scores can be checked safely.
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
        public float[] scores;
    }
}

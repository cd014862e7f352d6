/*
 * Picks a reaction message for displayText from the latest score, which savescore writes to index
 * 3 of the stored array. LoadScoreData returns an empty ScoreData when the file is missing. If
 * fewer than four scores exist, the text is left unchanged and only a log line is written.
 */
using UnityEngine;
using UnityEngine.UI; 
using System.IO;

public class homeru : MonoBehaviour
{
    public Text displayText; 
    const string jsonFilePath = "Assets/data.json";

    void Start()
    {
        LoadAndDisplayData();
    }

    void LoadAndDisplayData()
    {
        ScoreData data = LoadScoreData();

        // 4番目の要素が存在するかチェック
        if (data.scores != null && data.scores.Length > 3)
        {
            // 4番目の値で表示を決める
            float firstArrayFirstValue = data.scores[3];

            // The tiers are tested from the highest down, so a score gets the first tier it
            // reaches. For example, 4200 fails 6000 and 5000 and gets the 3000 tier, and anything
            // below 1500 gets the last message.
            if (firstArrayFirstValue >= 6000)
            {
                displayText.text = "次は…\nアタシもお願いしますね…";
            }
            else if (firstArrayFirstValue >= 5000)
            {
                displayText.text = "5000点超えるなんて…\n達人ですね…";
            }
            else if (firstArrayFirstValue >= 3000)
            {
                displayText.text = "すごい!\nもうテクニシャンですねｗ";
            }
            else if (firstArrayFirstValue >= 2000)
            {
                displayText.text = "ま、及第点ってトコですね!";
            }
            else if (firstArrayFirstValue >= 1500)
            {
                displayText.text = "こんなんじゃ赤点!もう一回!";
            }
            else
            {
                displayText.text = "へなちょこ!\nもちろんやり直しますよね?";
            }
        }
        else
        {
            Debug.Log("4番目の配列が存在しないか、不足しています。");
        }
    }

    ScoreData LoadScoreData()
    {
        if (File.Exists(jsonFilePath))
        {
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
        /// Only the scores array is read, and JsonUtility ignores any other field in the file.
        /// </summary>
        public float[] scores;
    }
}

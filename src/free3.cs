/*
 * Enables its Button at start only when the third stage's best score, index 2 of the stored array,
 * is at least 3000. Otherwise it disables the button, and that includes the cases where the file
 * is missing or holds fewer than three scores. The check runs once, in Start, so scores saved
 * later are not seen by this instance.
 */
using UnityEngine;
using UnityEngine.UI;
using System.IO;

public class free3 : MonoBehaviour
{
    Button button;
    const string jsonFilePath = "Assets/data.json";

    // Start is called before the first frame update
    void Start()
    {
        button = GetComponent<Button>();
        DisplayFirstScore();
    }
    void DisplayFirstScore()
    {
        ScoreData data = LoadScoreData();

        // 配列が存在し、要素が3つ以上あるか確認
        if (data.scores != null && data.scores.Length > 2)
        {
            // 3番目の値を確認
            float firstArrayFirstValue = data.scores[2];
            // Example: 2999.5 disables the button and 3000 enables it.
            if (firstArrayFirstValue >= 3000)
            {
                 button.interactable = true; // ボタンを有効化する
            }
            else
            {
                  button.interactable = false; // ボタンを無効化する
            }
        }
        else
        {
            // A null array, which is what a missing file produces, or an array shorter than three
            // both leave the button locked.
            button.interactable = false; // ボタンを無効化する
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
            // A missing file or a null parse result both give a ScoreData with no array.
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

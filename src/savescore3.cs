/*
 * Records a score in the same JSON file that savescore2 uses, so index 3 holds the last score
 * saved through either class. savestart raises index 2 to the new score if the new one is higher,
 * writes the score into index 3, and saves the array. A missing or unparsable file yields null
 * scores and no write.
 */
using UnityEngine;
using System.IO;

public class savescore3 : MonoBehaviour
{
    private const string jsonFilePath = "Assets/data.json"; // JSONファイルの相対パス


/// <summary>
/// Example: stored [0, 0, 80, 10] with scoredata 60 becomes [0, 0, 80, 60]. With 95 it becomes [0,
/// 0, 95, 95].
/// </summary>
public void savestart(float scoredata)
    {
        // JSONファイルをロード
        ScoreData scoreData = LoadScoreData();

        // スコアデータを更新
        if (scoreData.scores != null && scoreData.scores.Length > 2 && scoredata > scoreData.scores[2])
        {
            scoreData.scores[2] = scoredata;
        }
        if (scoreData.scores != null && scoreData.scores.Length > 3)
        {
            scoreData.scores[3] = scoredata;
        }
        else
        {
            // エラー処理: インデックス2またはインデックス3の要素が存在しない場合
            Debug.LogError("配列の要素が不足しています。");
            // No save happens here, so the index 2 update is lost as well.
            return; // 早期リターンして処理を終了
        }




        // JSONファイルにスコアデータを保存
        SaveScoreData(scoreData);
    }

    // JSONファイルからスコアデータをロードするメソッド
    ScoreData LoadScoreData()
    {
        // JSONファイルが存在するかどうかを確認
        if (File.Exists(jsonFilePath))
        {
            // ファイルが存在する場合はJSONを読み込んでデータを取得
            string json = File.ReadAllText(jsonFilePath);
            // FromJson returning null falls back to an empty ScoreData, so the null checks on
            // scores below still apply.
            return JsonUtility.FromJson<ScoreData>(json) ?? new ScoreData();
        }
        else
        {
            // ファイルが存在しない場合は空のスコアデータを返す
            return new ScoreData();
        }
    }

    // スコアデータをJSONファイルに保存するメソッド
    void SaveScoreData(ScoreData scoreData)
    {
        // スコアデータをJSON文字列に変換
        string json = JsonUtility.ToJson(scoreData);
        // JSONファイルに保存
        File.WriteAllText(jsonFilePath, json);
    }

    // ScoreDataクラス（スコアのリストを格納するためのクラス）
    [System.Serializable]
    public class ScoreData
    {
        /// <summary>
        /// Needs at least four entries. When it is shorter or null, savestart writes nothing.
        /// </summary>
        public float[] scores;
    }
}

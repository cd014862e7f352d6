/*
 * Records a score in a JSON file that holds a float array. savestart loads the file, raises index
 * 1 to the new score if the new one is higher, and writes the score into index 3. It then saves
 * the whole array back. Loading falls back to an empty ScoreData when the file is missing or
 * parses to null. In that case scores is null and nothing is written.
 */
using UnityEngine;
using System.IO;

public class savescore2 : MonoBehaviour
{
    /// <summary>
    /// File resolves this relative path against the process working directory.
    /// </summary>
    private const string jsonFilePath = "Assets/data.json"; // JSONファイルの相対パス


/// <summary>
/// Example: stored [0, 50, 0, 40] with scoredata 70 becomes [0, 70, 0, 70]. With 30 it becomes [0,
/// 50, 0, 30].
/// </summary>
public void savestart(float scoredata)
    {
        // JSONファイルをロード
        ScoreData scoreData = LoadScoreData();

        // スコアデータを更新
        if (scoreData.scores != null && scoreData.scores.Length > 1 && scoredata > scoreData.scores[1])
        {
            scoreData.scores[1] = scoredata;
        }
        if (scoreData.scores != null && scoreData.scores.Length > 3)
        {
            scoreData.scores[3] = scoredata;
        }
        else
        {
            // エラー処理: インデックス1またはインデックス3の要素が存在しない場合
            Debug.LogError("配列の要素が不足しています。");
            // Returning here skips the save, so a short or missing array also discards the index 1
            // update above.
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

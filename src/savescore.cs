/*
 * Writes a finished run's score into the stored JSON score array. For the active stage, the
 * matching slot keeps the best score, and index 3 always receives the latest score. The array must
 * already hold at least four entries; otherwise savestart logs an error and writes nothing, so it
 * never creates the file or grows the array.
 */
using UnityEngine;
using System.IO;
using UnityEngine.SceneManagement;

public class savescore : MonoBehaviour
{
    const string jsonFilePath = "Assets/data.json";
    public string currentStageName;

    public void Start()
    {
        string sceneName = SceneManager.GetActiveScene().name;
        Debug.Log("Active Scene Name: " + sceneName);
    }
    
 public void savestart(float scoredata)
{
    ScoreData data = LoadScoreData();
    // A missing file gives a null array here, so this check also covers that case.
    if (data.scores == null || data.scores.Length <= 3)
    {
        Debug.LogError("配列の要素が不足しています。");
        return;
    }

    // Only scenes named stage1, stage2 and stage3 update a best slot. Any other scene still
    // updates index 3.
    if (SceneManager.GetActiveScene().name == "stage1")
    {
        if(scoredata > data.scores[0])
            {
                data.scores[0] = scoredata;
            }
    }

    if (SceneManager.GetActiveScene().name == "stage2")
    {
        if(scoredata > data.scores[1])
            {
                data.scores[1] = scoredata;
            }
    }

    if (SceneManager.GetActiveScene().name == "stage3")
    {
        if(scoredata > data.scores[2])
            {
                data.scores[2] = scoredata;
            }
    }

    // 4番目の要素が存在するかチェックして、最新スコアを保存
    if (data.scores != null && data.scores.Length > 3)
    {
        // Example: saving 1500 in stage1 turns [1200, 0, 0, 800] into [1500, 0, 0, 1500], while
        // saving 1000 turns it into [1200, 0, 0, 1000].
        data.scores[3] = scoredata;
    }
    else
    {
        Debug.LogError("配列の要素が不足しています。");
        return;
    }

    SaveScoreData(data);
}

    ScoreData LoadScoreData()
    {
        if (File.Exists(jsonFilePath))
        {
            string json = File.ReadAllText(jsonFilePath);
            return JsonUtility.FromJson<ScoreData>(json) ?? new ScoreData();
        }
        else
        {
            return new ScoreData();
        }
    }

    void SaveScoreData(ScoreData scoreData)
    {
        string json = JsonUtility.ToJson(scoreData);
        // The whole file is overwritten with the serialized object.
        File.WriteAllText(jsonFilePath, json);
    }

    [System.Serializable]
    public class ScoreData
    {
        public float[] scores;
    }
}

/*
 * Runs a timed ball burst. Trickstart runs on a ball collision and trickstartbonus is called from
 * mata; both award score code 5 and start two InvokeRepeating streams. Each stream instantiates
 * atackballPrefab under the parent Canvas a random number of times over about four seconds.
 * Trickstart also makes upper1's collider non-trigger and blocks its B key. When the second stream
 * ends, the B key is re-enabled, and EndLocalEvent restores the heart collider one second later.
 * Nothing spawns unless both a heart and a parent Canvas were found at start.
 */
using UnityEngine;

public class trick : MonoBehaviour
{
    public Vector3 spawnPosition = new Vector3(100f, 100f, 0f); // ボールの生成場所
    public Vector3 spawnPosition2 = new Vector3(100f, 100f, 0f); // ボールの生成場所
    heart he;
    int trigerballCount1;
    int trigerballCount2;
    
    public GameObject atackballPrefab; // スポーンするボールのプレハブをインスペクターから指定
    private RectTransform canvasRect;
    upper1 up1;
    score sco;
    void Start()
    {
        sco = FindObjectOfType<score>();//コンポーネントのスクリプトを呼び出し
        up1 = FindObjectOfType<upper1>();
        he = FindObjectOfType<heart>();
        // Spawned balls are parented to this Canvas's RectTransform. Without a parent Canvas,
        // canvasRect stays null and both streams are skipped.
        Canvas canvas = GetComponentInParent<Canvas>();
        if (canvas != null)
        {
            canvasRect = canvas.GetComponent<RectTransform>();
        }
    }

    void OnCollisionEnter(Collision collision)
    {
        // 衝突したオブジェクトがballタグを持っているかを確認
        if (collision.gameObject.CompareTag("ball"))
        {
            Trickstart();
        }
    }

    public void Trickstart()
    {
        sco.changepoint(5);
        // Turning A off stops upper1 from taking the up tag while the burst runs. trigerball2
        // turns it back on at the end.
        up1.myCollideroff();
        up1.Aoff();
        // Random.Range with ints excludes the upper bound, so each stream spawns 10 to 34 balls.
        trigerballCount1 = Random.Range(10, 35);

        if (he != null && canvasRect != null)
        {
            he.myCollideroff();
            // The count is spread over 4 seconds, so 20 balls give a 0.2 second interval. The
            // first spawn happens at once because the delay is 0.
            float interval1 = 4f / trigerballCount1;
            InvokeRepeating("trigerball1", 0f, interval1);
        }

        trigerballCount2 = Random.Range(10, 35);
        Debug.Log("実行回数2: " + trigerballCount2);

        if (he != null && canvasRect != null)
        {
            he.myCollideroff();
            float interval2 = 4f / trigerballCount2;
            InvokeRepeating("trigerball2", 0f, interval2);
        }
    }

    public void trigerball1()
    {
        Instantiate(atackballPrefab, spawnPosition, Quaternion.identity, canvasRect);

        trigerballCount1--;
        // Counting down to 0 and then cancelling stops the stream after the drawn number of
        // spawns.
        if (trigerballCount1 <= 0)
        {
            // 指定回数に達したら繰り返し処理を停止
            CancelInvoke("trigerball1");
        }
    }

    /// <summary>
    /// Reached only through the one-second Invoke in trigerball2, so the heart collider stays in
    /// the state set by myCollideroff until then.
    /// </summary>
    void EndLocalEvent()
    {
        he.myCollideron();
        Debug.Log("局部イベント終了");
    }

    public void trigerball2()
    {
        Debug.Log("trigerball2 called after Trickstart: " + trigerballCount2);

        Instantiate(atackballPrefab, spawnPosition2, Quaternion.identity, canvasRect);
        
        trigerballCount2--;
        if (trigerballCount2 <= 0)
        {
            Debug.Log("終了2");
            // 指定回数に達したら2回目の繰り返し処理を停止
            CancelInvoke("trigerball2");

            // 1秒後にEndLocalEventメソッドを呼び出す
            Invoke("EndLocalEvent", 1f);

            if (up1 != null)
            {
                up1.Aon();
            }
            else
            {
                Debug.Log("素通り");
            }
        }
    }

    /// <summary>
    /// Works like trigerball1 but under its own name, so the stream started by trickstartbonus is
    /// cancelled separately from one started by Trickstart.
    /// </summary>
    public void trigerball11()
    {
        Debug.Log("trigerball1 called after Trickstart: " + trigerballCount1);
        Instantiate(atackballPrefab, spawnPosition, Quaternion.identity, canvasRect);

        trigerballCount1--;
        if (trigerballCount1 <= 0)
        {
            // 指定回数に達したら繰り返し処理を停止
            CancelInvoke("trigerball11");
        }
    }


    /// <summary>
    /// Unlike Trickstart, this leaves upper1's collider and A flag alone. The trigerball2 stream it
    /// starts still calls Aon when it ends.
    /// </summary>
    public void trickstartbonus()
    {
        sco.changepoint(5);
        trigerballCount1 = Random.Range(10, 35);
        Debug.Log("実行回数1: " + trigerballCount1);

        if (he != null && canvasRect != null)
        {
            he.myCollideroff();
            float interval1 = 4f / trigerballCount1;
            InvokeRepeating("trigerball11", 0f, interval1);
        }

        trigerballCount2 = Random.Range(10, 35);
        Debug.Log("実行回数2: " + trigerballCount2);

        if (he != null && canvasRect != null)
        {
            he.myCollideroff();
            float interval2 = 4f / trigerballCount2;
            InvokeRepeating("trigerball2", 0f, interval2);
        }
    }      
}

/*
 * Each frame, tags its GameObject "up" while B is held and A is true, and "nomal" otherwise. A and
 * the collider's trigger state are switched from outside through Aon, Aoff, myCollideron and
 * myCollideroff. Start first makes the collider non-trigger.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class upper1 : MonoBehaviour
{
    public Vector3 targetPosition = new Vector3(0f, 0f, 0f);
    public float moveSpeed = 5f;
    public float lowerLimit = -5f;
    public float changeY1 = -5f;
    public float changeY2 = 20f;
    private Collider2D myCollider;
    private bool A = true;
    
    void Start()
    {
        myCollider = GetComponent<Collider2D>();
        // Start fetches the Collider2D that the four switch methods use, so they must not run
        // before it.
        myCollider.isTrigger = false;
    }

    /// <summary>
    /// After Aoff, holding B has no effect until Aon is called. trick calls Aoff when a burst
    /// starts and Aon when its second stream ends.
    /// </summary>
    void Update()
    {
        // キーが押されているかどうかを確認
        if (Input.GetKey(KeyCode.B) && A)
        {
            // キーが押されている場合は下がる
            Lower();
        }
        else
        {
            // 目標地点に戻る
            ReturnToTargetPosition();
        }
    }

    void Lower()
    {
        // 下がる処理
            gameObject.tag = "up";
    }

    void ReturnToTargetPosition()
    {
        // 目標地点に戻る処理
            gameObject.tag = "nomal";

    }

    public void myCollideron()
    {
        myCollider.isTrigger = true;
    }

     public void myCollideroff()
    {
        myCollider.isTrigger = false;
    }
    
    public void Aon()
    {
        A= true;
    }

    public void Aoff()
    {
        A=false;
    }
}

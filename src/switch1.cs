/*
 * Moves a switch back and forth between leftBound and rightBound. When the ball hits it, it makes
 * both flipper colliders solid and itself a trigger, sets the animator bool "A" and starts a
 * 10-second timer. TimerFinished turns the flippers and the heart back into triggers, clears "A",
 * makes the switch solid again and re-arms it. switching stops a second hit from restarting the
 * timer.
 */
using UnityEngine;

public class switch1 : MonoBehaviour
{
    public float speed = 5.0f;      // 移動速度
    public float rightBound = 390;  // 右端の境界（必要に応じて調整）
    public float leftBound = -570;   // 左端の境界（必要に応じて調整）
    private Animator animator;
    private float currentX;
    private bool A = false;
    /// <summary>
    /// True from a ball hit until TimerFinished runs.
    /// </summary>
    private bool switching = false;
    private L1move lm;
    private R1move rm;
    private heart he;
    private Collider2D myCollider;

    void Start()
    {
        switching = false;
        animator = GetComponent<Animator>();
        GameObject lObject = GameObject.Find("Lpai");
        GameObject rObject = GameObject.Find("Rpai");
        GameObject heObject = GameObject.Find("heart");

        if (lObject != null)
        {
            lm = lObject.GetComponent<L1move>();
        }
        else
        {
            Debug.LogError("L1moveGameObjectが見つかりませんでした。");
        }

        if (rObject != null)
        {
            rm = rObject.GetComponent<R1move>();
        }
        else
        {
            Debug.LogError("R1moveGameObjectが見つかりませんでした。");
        }
        if (heObject != null)
        {
            he = heObject.GetComponent<heart>();
        }
        else
        {
            Debug.LogError("herbjectが見つかりませんでした。");
        }
        myCollider = GetComponent<Collider2D>();
        if (myCollider != null)
        {
            myCollider.isTrigger = false;
        }
        else
        {
            Debug.LogError("Collider2Dが見つかりませんでした。");
        }
    }
    void Update()
    {
        currentX = transform.position.x;

        // Direction flips only at a bound; for example, at x = 395 with rightBound 390, A becomes
        // false and the switch moves left.
        if (currentX >= rightBound) { A = false; }
        if (currentX <= leftBound) { A = true; }

        if (A)
        {
            // Translate uses local axes by default, so a rotated switch moves along its own x
            // axis, here at 5 units/s.
            transform.Translate(Vector3.right * speed * Time.deltaTime);
        }
        else
        {
            transform.Translate(Vector3.left * speed * Time.deltaTime);
        }

    }
    void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.CompareTag("ball") && !switching)
        {
            switching = true;
            time();
            lm.myCollideroff();
            rm.myCollideroff();
            animator.SetBool("A", true);
            // As a trigger, the switch gets no more collision callbacks until TimerFinished makes
            // it solid.
            myCollideron();
        }
    }
    private void time()
    {
        // Invoke finds the method by this string, so it must match TimerFinished's name.
        Invoke("TimerFinished", 10f); // 10秒後にTimerFinishedメソッドを呼び出す
    }

    private void TimerFinished()
    {
        Debug.Log("タイマー終了");
        lm.myCollideron();
        rm.myCollideron();
        // The heart's collider is changed only here, not when the switch is hit.
        he.myCollideron();
        switching = false;
        animator.SetBool("A", false);
        myCollideroff();
    }
    public void myCollideron()
    {
        myCollider.isTrigger = true;
    }
    public void myCollideroff()
    {
        myCollider.isTrigger = false;

    }
}

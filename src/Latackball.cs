/*
 * Fires this object at the object tagged "heart". Start sets its velocity to initialSpeed along
 * the line to the heart and keeps the body kinematic, so gravity and forces don't bend the path. A
 * coroutine turns physics back on after arrivalTime seconds. Hitting the heart turns physics on at
 * once, and touching an "outside" object destroys it.
 */
using UnityEngine;
using System.Collections; // IEnumerator を使用するには必要

public class Latackball : MonoBehaviour
{
    public float initialSpeed = 860f; // 初速の変数

    public float arrivalTime = 1.0f; // オブジェクトが `heart` に到着するまでの時間（秒）

    void Start()
    {
        GameObject heartObject = GameObject.FindGameObjectWithTag("heart");
        if (heartObject != null)
        {
            // The direction is normalized so the speed is initialSpeed at any distance; for
            // example, a heart 400 units away at 860 units/s is reached in about 0.47 s.
            Vector3 direction = (heartObject.transform.position - transform.position).normalized;
            Rigidbody2D rb = GetComponent<Rigidbody2D>();
            if (rb == null)
            {
                rb = gameObject.AddComponent<Rigidbody2D>();
            }
            rb.velocity = direction * initialSpeed; // 初速を設定

            // A kinematic body still moves at its set velocity but ignores gravity and forces.
            rb.isKinematic = true; // 初期化時に物理挙動を無効化

            // コルーチンを開始して、指定した時間後に物理挙動を有効にする
            StartCoroutine(EnablePhysicsAfterTime(rb, arrivalTime));
        }
        else
        {
            // Without a heart, no velocity is set and the object stays where it spawned.
            Debug.LogError("heartObject not found or inactive.");
        }
    }

    private IEnumerator EnablePhysicsAfterTime(Rigidbody2D rb, float time)
    {
        yield return new WaitForSeconds(time);
        rb.isKinematic = false; // 一定時間後に物理挙動を再度有効にする
    }

    void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.CompareTag("heart"))
        {
            Rigidbody2D rb = GetComponent<Rigidbody2D>();
            if (rb != null)
            {
                rb.isKinematic = false; // 衝突時に物理挙動を有効にする
            }
        }
        if (collision.gameObject.CompareTag("outside"))
        {
            Destroy(gameObject);
        }
    }
}

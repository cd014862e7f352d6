/*
 * Controls the main ball. Each frame, Update reads the speed and sets the bounciness of the
 * collider's shared material, and it rescales speeds of 1200 or more to 900. Flipper, "Flipper2"
 * and "up" hits launch the ball at fixed velocities and set A, which turns that per-frame control
 * off. An "Atrick" hit starts the trick and teleports the ball. An "outside" hit takes one from
 * zanki, calls upper1.myCollideroff and teleports the ball to teleportPosition at near-zero speed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ball2 : MonoBehaviour
{
    private Rigidbody2D rb;
    private PhysicsMaterial2D originalMaterial;
    /// <summary>
    /// Once true, Update stops adjusting bounciness and speed; nothing in this class sets it back
    /// to false.
    /// </summary>
    private bool A = false;
    public Vector3 teleportPosition;
    private Transform playerTransform;
    private trick tri; // trick スクリプトへの参照
    private upper1 up1;
    private zanki zan;
    /// <summary>
    /// Becomes false after a frame at 1200 or more; only while it is false does a "punch" hit add
    /// its small push.
    /// </summary>
    private bool speed = true;


    void Start()
    {
        zan = FindObjectOfType<zanki>();
        up1 = FindObjectOfType<upper1>();
        playerTransform = GetComponent<Transform>();

        rb = GetComponent<Rigidbody2D>();
        originalMaterial = GetComponent<Collider2D>().sharedMaterial;
        // Gravity on this body is multiplied by 150.
        rb.gravityScale = 150f;

        tri = FindObjectOfType<trick>();

    }

    void Update()
    {
        if (!A)
        {

            // Speed bands, for example: 1300 sets bounciness 0.2 and rescales the velocity to 900;
            // 400 sets bounciness 3; 800 falls to the last branch and sets 0.8.
            if (rb.velocity.magnitude >= 1200)
            {
                ChangeBounciness(0.2f);
                SetSpeed(900);
                speed = false;
            }
            else if (rb.velocity.magnitude <= 500)
            {
                if (rb.velocity.magnitude <= 500)
                {
                    ChangeBounciness(3f);
                    speed = true;
                }
            }
            else if (rb.velocity.magnitude >= 1500)
            {
                ChangeBounciness(0.2f);
                speed = false;
            }
            else
            {
                ChangeBounciness(0.8f);
                speed = true;
            }
        }
    }
    void SetSpeed(float speed)
    {
        // Keeps the direction and replaces the magnitude; a zero velocity stays zero because
        // normalizing a zero vector gives zero.
        rb.velocity = rb.velocity.normalized * speed;
    }



    void ChangeBounciness(float newBounciness)
    {
        if (originalMaterial != null)
        {
            originalMaterial.bounciness = newBounciness;
        }
    }


    void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.CompareTag("Flipper2"))
        {
            A = true;
            ChangeBounciness(3f);
            rb.velocity = new Vector2(-600, 1500);
        }
        if (collision.gameObject.CompareTag("Flipper"))
        {
            A = true;
            ChangeBounciness(3f);
            rb.velocity = new Vector2(600, 1500);
        }
        if (collision.gameObject.CompareTag("punch") && !speed)
        {
            // Adds a vector of length 1/80 along the current direction.
            rb.velocity += rb.velocity.normalized / 80f;
        }
        if (collision.gameObject.CompareTag("up"))
        {
            A = true;
            ChangeBounciness(3f);
            rb.velocity = new Vector2(0, 1500);
            up1.myCollideron();
        }
        if (collision.gameObject.CompareTag("Atrick"))
        {
            tri.Trickstart(); // タグが "Atrick" の場合にトリックを開始
            Teleport();
        }

        if (collision.gameObject.CompareTag("outside"))
        {
            // A life is taken first, then the position is reset; Teleport already sets the speed
            // to 10, and the SetSpeed(10) below does it again.
            zan.minus(); // zanki の minus メソッドを呼び出す
            up1.myCollideroff();
            Teleport();
            SetSpeed(10);
        }
    }

    /// <summary>
    /// Moves the transform directly and then scales the velocity to 10, so the ball restarts almost
    /// at rest; for example, (600, 1500) becomes about (3.7, 9.3).
    /// </summary>
    public void Teleport()
    {
        playerTransform.position = teleportPosition;
        SetSpeed(10);


    }
    private IEnumerator LogSpeed()
    {
        while (true)
        {
            yield return new WaitForSeconds(1.0f);
        }
    }
}

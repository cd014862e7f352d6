/*
 * Changes the ball's bounce according to what it hits. A "nomal"-tagged surface sets the shared
 * physics material's bounciness to 0, and any other tag except "Flipper2" sets it to 1.3. A
 * "Flipper2" hit fires the ball straight up at 1000 units/s and stops it 0.1 s later through
 * RestoreVelocity.
 */
using UnityEngine;

public class ball : MonoBehaviour
{
    private Rigidbody2D rb;

    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
    }

    void OnCollisionEnter2D(Collision2D collision)
    {
        // sharedMaterial is the material asset itself, so a change here affects every collider
        // that uses the same material.
        PhysicsMaterial2D bounceMaterial = GetComponent<Collider2D>().sharedMaterial;

        if (collision.gameObject.CompareTag("nomal"))
        {
            if (bounceMaterial != null)
            {
                bounceMaterial.bounciness = 0f;
            }
        }
        else if (collision.gameObject.CompareTag("Flipper2"))
        {
            // Flipper2タグのオブジェクトとCollideしたとき、速度を上にセットする
            rb.velocity = new Vector2(0f, 1000f);
            // Invoke finds the method by this string, so it must match RestoreVelocity's name.
            Invoke("RestoreVelocity", 0.1f);
        }
        else
        {
            if (bounceMaterial != null)
            {
                bounceMaterial.bounciness = 1.3f;
            }
        }
    }

    void RestoreBounciness()
    {
        PhysicsMaterial2D bounceMaterial = GetComponent<Collider2D>().sharedMaterial;
        if (bounceMaterial != null)
        {
            bounceMaterial.bounciness = 0.9f;
        }
    }

    void RestoreVelocity()
    {
        rb.velocity = new Vector2(0f, 0f);
    }
}

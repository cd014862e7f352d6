/*
 * A bumper that only scores. On the Update after a ball contact, it calls score.changepoint(1) and
 * shrinks to 65% scale, then its scale eases back to the original. It plays no sound and reports
 * nothing to master, and its animator and master fields are not assigned.
 */
using UnityEngine;


public class maru4 : MonoBehaviour
{
    private bool isColliding = false;
    private Vector3 originalScale;
    private Animator animator;
    private master m1;
    private score sco;

    void Start()
    {
        originalScale = transform.localScale;
        sco = FindObjectOfType<score>();
    }

    void Update()
    {
        if (isColliding)
        {
            sco.changepoint(1);
            transform.localScale = originalScale * 0.65f;
            // The flag is cleared at once, giving one award per contact.
            isColliding = false;
        }
        else
        {
            transform.localScale = Vector3.Lerp(transform.localScale, originalScale, Time.deltaTime * 5f);
        }
    }

    void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.CompareTag("ball"))
        {
            isColliding = true;
        }
    }

    void OnCollisionExit2D(Collision2D collision)
    {
        if (collision.gameObject.CompareTag("ball"))
        {
            isColliding = false;
        }
    }
}

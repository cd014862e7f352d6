/*
 * The third of the three counting bumpers. On the Update after a ball contact, it plays a sound,
 * calls score.changepoint(1), shrinks to 65% scale and cycles the animator's "maru" value 0 → 1 →
 * 2 → 0, sending the new value to master through mc3. Between hits, its scale eases back to the
 * original.
 */
using UnityEngine;

public class maru3 : MonoBehaviour
{
    private bool isColliding = false;
    private Vector3 originalScale;
    private Animator animator;
    private master m1;
    private score sco;

    private AudioSource audioSource;
    public AudioClip maruSound;

    void Start()
    {
        m1 = FindObjectOfType<master>();
        animator = GetComponent<Animator>();
        originalScale = transform.localScale;
        sco = FindObjectOfType<score>();

        audioSource = GetComponent<AudioSource>();

    }

    void Update()
    {
        if (isColliding)
        {
            PlayMaruSound();
            sco.changepoint(1);
            transform.localScale = originalScale * 0.65f;
            // The flag is cleared at once, so each contact steps the state once.
            isColliding = false;

            // Any value other than 0 or 1 wraps to 0, so the cycle length is three.
            int currentMaru = animator.GetInteger("maru");
            if (currentMaru == 0)
            {
                animator.SetInteger("maru", 1);
                // master stores this as C; when it matches A and B after differing, the bonus pays
                // out.
                m1.mc3(1);
            }
            else if (currentMaru == 1)
            {
                animator.SetInteger("maru", 2);
                m1.mc3(2);
            }
            else
            {
                animator.SetInteger("maru", 0);
                m1.mc3(0);
            }
        }
        else
        {
            // Eases back at 5·deltaTime of the remaining gap per frame.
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

    private void PlayMaruSound()
    {
        if (maruSound != null && audioSource != null)
        {
            audioSource.PlayOneShot(maruSound);
        }
    }
}

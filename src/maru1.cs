/*
 * Makes a bumper one of the three counters that master compares. A ball contact sets a flag, and
 * the next Update handles it. Update plays a sound, calls score.changepoint(1), shrinks the bumper
 * to 95% scale and steps the animator's "maru" value 0 → 1 → 2 → 0. It reports the new value
 * through master.mc1. Between hits, the scale eases back to the original.
 */
using UnityEngine;

public class maru1 : MonoBehaviour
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
            // This bumper shrinks only to 95%.
            transform.localScale = originalScale * 0.95f;
            // The flag is cleared at once, so one contact counts once even if the ball stays in
            // contact.
            isColliding = false;

            // The animator parameter holds the state; any value other than 0 or 1 goes back to 0.
            int currentMaru = animator.GetInteger("maru");
            if (currentMaru == 0)
            {
                animator.SetInteger("maru", 1);
                // master compares this value with those of maru2 and maru3 to detect a match.
                m1.mc1(1);
            }
            else if (currentMaru == 1)
            {
                animator.SetInteger("maru", 2);
                m1.mc1(2);
            }
            else
            {
                animator.SetInteger("maru", 0);
                m1.mc1(0);
            }
        }
        else
        {
            // Closes 5·deltaTime of the gap to the original scale each frame.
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

/*
 * Drives the left flipper. A ball collision, an Lbutton click or master's match check calls Lpai,
 * which sets the animator's "Lmove" parameter to 1. If no swing is in progress, Lpai also adds
 * points through hscore and score, plays a one-shot sound and schedules Lend 0.2 seconds later.
 * Lend sets "Lmove" to 2 and reopens the end gate, so only one scoring swing can start in each
 * 0.2-second window. switch1 uses the two collider methods to switch the collider between trigger
 * and solid.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

public class L1move : MonoBehaviour
{
    private Animator animator;
    /// <summary>
    /// While false, a swing is already being scored; further Lpai calls still animate but add no
    /// points until Lend runs.
    /// </summary>
    private bool end = true;
    private Collider2D myCollider;
    private score sco;
    private hscore hs;
    private AudioSource audioSource;
    public AudioClip lpaiSound;

    void Start()
    {
        hs = FindObjectOfType<hscore>();
        sco = FindObjectOfType<score>();
        animator = GetComponent<Animator>();
        myCollider = GetComponent<Collider2D>();
        audioSource = GetComponent<AudioSource>();

        if (myCollider != null)
        {
            // The collider starts as a trigger, so the ball passes through and OnCollisionEnter2D
            // does not fire until myCollideroff makes it solid.
            myCollider.isTrigger = true;
        }
    }
    public void myCollideron()
    {
        myCollider.isTrigger = true;
    }
    public void myCollideroff()
    {
        myCollider.isTrigger = false;

    }

    public void Lpai()
    {
        animator.SetInteger("Lmove", 1);
        if (end)
        {
            // hscore.changepoint(1) adds 3 to the meter value A.
            hs.changepoint(1);
            sco.changepoint(2);
            end = false;
            PlayLpaiSound();
            StartCoroutine(ExecuteLendAfterDelay(0.2f));
        }
    }

    /// <summary>
    /// Only animates; it adds no points, plays no sound and starts no reset timer.
    /// </summary>
    public void Lpai2()
    {
        animator.SetInteger("Lmove", 1);

    }

    public void test()
    {
        Lpai2();

    }

    public void Lend()
    {
        animator.SetInteger("Lmove", 2);
        end = true;
    }

    private IEnumerator ExecuteLendAfterDelay(float delay)
    {
        yield return new WaitForSeconds(delay);
        Lend();
    }

    /// <summary>
    /// Returns the length in seconds of the first controller clip whose name matches, or 0 when
    /// none matches.
    /// </summary>
    private float GetAnimationLength(string clipName)
    {
        foreach (AnimationClip clip in animator.runtimeAnimatorController.animationClips)
        {
            if (clip.name == clipName)
            {
                return clip.length;
            }
        }
        return 0;
    }
    void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.CompareTag("ball"))
        {
            Lpai();
        }
    }

    private void PlayLpaiSound()
    {
        if (lpaiSound != null && audioSource != null)
        {
            audioSource.PlayOneShot(lpaiSound);
        }
    }
}

/*
 * Drives the right flipper the same way L1move drives the left one. Rpai sets the animator's
 * "Rmove" to 1 and, when no swing is in progress, adds points through hscore and score, plays a
 * one-shot sound and calls Lend 0.2 seconds later. Lend sets "Rmove" to 2 and reopens the gate.
 * switch1 uses the collider methods to switch between trigger and solid.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class R1move : MonoBehaviour
{
    private Animator animator;
    /// <summary>
    /// While false, Rpai calls still animate but add no points until Lend resets it.
    /// </summary>
    private bool end = true;
    private Collider2D myCollider;
    private score sco;
    private hscore hs;
    private AudioSource audioSource;
    public AudioClip rpaiSound;

    void Start()
    {
        hs = FindObjectOfType<hscore>();
        sco = FindObjectOfType<score>();
        animator = GetComponent<Animator>();
        myCollider = GetComponent<Collider2D>();
        audioSource = GetComponent<AudioSource>();

        if (myCollider != null)
        {
            // The collider starts as a trigger, so ball collisions are not reported until
            // myCollideroff is called.
            myCollider.isTrigger = true;
        }
    }

    /// <summary>
    /// Only animates; it adds no points, plays no sound and starts no reset timer.
    /// </summary>
    public void Rpai2()
    {
        animator.SetInteger("Rmove", 1);

    }

    public void myCollideron()
    {
        myCollider.isTrigger = true;
    }
    public void myCollideroff()
    {
        myCollider.isTrigger = false;

    }

    public void Rpai()
    {
        animator.SetInteger("Rmove", 1);
        if (end)
        {
            // Adds 3 to hscore's A, and gives score the same changepoint(2) as the left flipper.
            hs.changepoint(1);
            sco.changepoint(2);
            end = false;
            PlayRpaiSound();
            StartCoroutine(ExecuteLendAfterDelay(0.2f));
        }
    }

    /// <summary>
    /// Shares its name with L1move's reset but drives the "Rmove" parameter of this flipper.
    /// </summary>
    public void Lend()
    {
        animator.SetInteger("Rmove", 2);
        end = true;
    }

    private IEnumerator ExecuteLendAfterDelay(float delay)
    {
        yield return new WaitForSeconds(delay);
        Lend();
    }

    /// <summary>
    /// Returns the first matching clip's length in seconds, or 0 when no clip has that name.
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
            Rpai();
        }
    }
    private void PlayRpaiSound()
    {
        if (rpaiSound != null && audioSource != null)
        {
            audioSource.PlayOneShot(rpaiSound);
        }
    }
}

/*
 * Scores the heart target. A ball hit plays a sound and holds the heart at 65% scale. When the
 * ball leaves, it adds 2 to hscore's A and calls score.changepoint(4). Update eases the scale back
 * to the original while no ball is touching. buttonon gives the same reward as a full hit, but
 * only in the scenes "bonus1", "bonus2" and "bonus3". switch1 sets the collider back to a trigger
 * when its timer ends.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class heart : MonoBehaviour
{
    private bool isColliding = false;
    private Vector3 originalScale;
    private Animator animator;
    private Collider2D myCollider;
    private score sco;
    private hscore hs;
    private AudioSource audioSource;
    public AudioClip maruSound;

    void Start()
    {
        hs = FindObjectOfType<hscore>();
        sco = FindObjectOfType<score>();
        animator = GetComponent<Animator>();
        myCollider = GetComponent<Collider2D>();

        originalScale = transform.localScale;
        // Starts as a trigger, so no collision callbacks happen until myCollideroff makes it
        // solid.
        myCollider.isTrigger = true;

        audioSource = GetComponent<AudioSource>();
    }

    void Update()
    {
        if (isColliding)
        {
            // The scale is held at 65% for the whole contact.
            transform.localScale = originalScale * 0.65f;
        }
        else
        {
            // Closes 5·deltaTime of the remaining gap each frame, about 8% per frame at 60 fps.
            transform.localScale = Vector3.Lerp(transform.localScale, originalScale, Time.deltaTime * 5f);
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

    void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.CompareTag("ball"))
        {
            // Once a contact, so one-shots don't stack frame after frame.
            PlayMaruSound();
            isColliding = true;
        }
    }

    void OnCollisionExit2D(Collision2D collision)
    {
        if (collision.gameObject.CompareTag("ball"))
        {
            // Points are added on exit, so each contact scores once however long it lasts.
            hs.changepoint(2);
            sco.changepoint(4);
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



    public void buttonon()
    {
        Debug.Log("実行: ");
        string currentSceneName = SceneManager.GetActiveScene().name;
        if (currentSceneName == "bonus1" || currentSceneName == "bonus2" || currentSceneName == "bonus3")
        {
            chert();
        }
    }

    void chert()
    {
        hs.changepoint(2);
        sco.changepoint(4);
        audioSource.PlayOneShot(maruSound);
        // Shrinks without setting isColliding, so the next Update starts easing back at once.
        transform.localScale = originalScale * 0.65f;
    }
}

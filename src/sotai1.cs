/*
 * Sets the animator's integer "sotai" to 1 or 2 on request; hscore calls these every frame while
 * its meter is in a band.
 */
using UnityEngine;

public class sotai1 : MonoBehaviour
{
    private Animator animator;

    void Start()
    {
        animator = GetComponent<Animator>();
    }

    void Update()
    {

    }
    public void Change1()
    {
        animator.SetInteger("sotai", 1);
    }
    public void Change2()
    {
        animator.SetInteger("sotai", 2);
    }
}

/*
 * Starts and stops the smash animation by setting the Animator's "smash" bool from SStart and
 * Sstop. The Animator is fetched at start, so neither method works before Start has run.
 */
using UnityEngine;

public class shio : MonoBehaviour
{
     Animator animator;

    void Start()
    {
        animator = GetComponent<Animator>();
        }

    void Update()
    {
    }
    public void SStart()
    {
        animator.SetBool("smash", true);
    
    }
    public void Sstop()
    {
        animator.SetBool("smash", false);
    }    
}

/*
 * Holds a target name and a move speed, but its Start body is empty, so it changes nothing at
 * runtime.
 */
using UnityEngine;

public class ball2nd : MonoBehaviour
{
    private heart he;
    public string targetObjectName = "heart";
    public float moveSpeed = 900f;


    void Start()
    {
    }
}

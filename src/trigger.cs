/*
 * Has empty Start and Update, so adding it to an object changes nothing.
 */
using UnityEngine;

public class trigger : MonoBehaviour
{

    void Start()
    {

    }

    void Update()
    {
    }
}

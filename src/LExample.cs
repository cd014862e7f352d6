using UnityEngine;

/// <summary>
/// Moves a 3D Rigidbody from the horizontal and vertical input axes.
/// </summary>
public class LExample : MonoBehaviour
{
    //The speed at which the GameObject moves
    public float m_Speed = 5f;
    Rigidbody m_Rigidbody;

    void Start()
    {
        //Fetch the Rigidbody component of the GameObject you also attach this script to
        m_Rigidbody = GetComponent<Rigidbody>();
    }

    void FixedUpdate()
    {
        Vector3 v3 = new Vector3 (Input.GetAxis("Horizontal"), 0, Input.GetAxis("Vertical"));
        // Scaling by deltaTime makes speed m_Speed units per second at full axis input.
        m_Rigidbody.MovePosition(transform.position + v3 * Time.deltaTime * m_Speed);
    }
}

/*
 * Drives a HingeJoint2D motor from the A key. Holding A sets speed -500 and calls onF2 on the
 * Ldummy every frame; otherwise the speed is 500, and offF2 and sw2 are called every frame. Start
 * must find both components before Update runs.
 */
using UnityEngine;

public class Lfli : MonoBehaviour
{
    public Ldummy ldummy; // 参照するLdummyスクリプトをインスペクター上でアタッチ
    [SerializeField]
    private HingeJoint2D move;
    private JointMotor2D motor;
    public bool Push = false;
   

    private void Start()
    {
        move = GetComponent<HingeJoint2D>();
        motor = move.motor;
        // ldummyがインスペクターでアタッチされていない場合、Lfliオブジェクト内のLdummyスクリプトを参照する
        if (ldummy == null)
        {
            // Falls back to the first Ldummy in the scene, which may not be the one that follows
            // this flipper.
            ldummy = FindObjectOfType<Ldummy>();
            // Ldummyオブジェクトが見つからない場合にエラーを表示
            if (ldummy == null)
            {
                Debug.LogError("Ldummy object is not assigned to Lfli script and cannot be found in the scene.");
            }
        }
    }

    private void Update()
    {
        if (Input.GetKey(KeyCode.A))
        {
            Push = true;
            motor.motorSpeed = -500f;
            ldummy.onF2();
        }
        else
        {
            Push = false;
            motor.motorSpeed = 500f;
            ldummy.offF2();
            ldummy.sw2();
        }
        // JointMotor2D is a struct, so motor is a copy, and the new speed reaches the joint only
        // when it is assigned back.
        move.motor = motor;
    }
}

/*
 * Drives a HingeJoint2D motor from the L key. Holding L sets speed +600 and calls onF2 on the
 * Rdummy every frame; otherwise the speed is -600, and offF2 and sw2 are called every frame. Start
 * must find both components before Update runs.
 */
using UnityEngine;

public class Rfli : MonoBehaviour
{
    public Rdummy rdummy; // 参照するRdummyスクリプトをインスペクター上でアタッチ
    [SerializeField]
    private HingeJoint2D move;
    private JointMotor2D motor;
    public bool Push = false;

    private void Start()
    {
        move = GetComponent<HingeJoint2D>();
        motor = move.motor;
        // rdummyがインスペクターでアタッチされていない場合、シーン内のRdummyスクリプトを参照する
        if (rdummy == null)
        {
            // Falls back to the first Rdummy in the scene when none was assigned in the inspector.
            rdummy = FindObjectOfType<Rdummy>();
            // Rdummyオブジェクトが見つからない場合にエラーを表示
            if (rdummy == null)
            {
                Debug.LogError("Rdummy object is not assigned to Lfli script and cannot be found in the scene.");
            }
        }
    }

    private void Update()
    {
        // The signs are opposite to Lfli's, which uses -500 while held and 500 at rest.
        if (Input.GetKey(KeyCode.L))
        {
            Push = true;
            // motorのスピードを+600にする
            motor.motorSpeed = 600f;
            rdummy.onF2();
        }
        else
        {
            Push = false;
            // motorのスピードを-600にする
            motor.motorSpeed = -600f;
            rdummy.offF2();
            rdummy.sw2();
        }
        // HingeJoint2DコンポーネントのMotorを設定
        move.motor = motor;
    }
}

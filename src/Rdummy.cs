/*
 * Makes this object follow targetObject's position and rotation every frame, and lets onF2 tag it
 * "Flipper2" once until sw2 re-arms Aswitch. offF2 sets the tag back to "nomal", either when
 * called or 0.3 seconds after onF2.
 */
using UnityEngine;

public class Rdummy : MonoBehaviour
{
    public Transform targetObject; // 指定したゲームオブジェクトをドラッグ＆ドロップで指定

    bool Aswitch = true;

    void Update()
    {
        // 指定したゲームオブジェクトが設定されていれば、その位置と回転を更新
        if (targetObject != null)
        {
            // 指定したゲームオブジェクトの位置と回転をこのスクリプトがアタッチされたゲームオブジェクトに同期
            transform.position = targetObject.position;
            transform.rotation = targetObject.rotation;
        }
    }

    public void onF2()
    {
        // Rfli calls this on every frame while its key is held, and Aswitch makes only the first
        // call retag and schedule offF2.
        if (Aswitch)
        {
            gameObject.tag = "Flipper2";
            Aswitch = false;
            // 0.3秒後にoffメソッドを呼び出す
            Invoke("offF2", 0.3f);
        }
    }

     public void offF2()
    {
            gameObject.tag = "nomal";
    }

        // Aswitchを避けるためのsw1
    public void sw1()
    {
        // Clearing Aswitch blocks onF2 until sw2 runs.
        Aswitch = false;
    }

    // Aswitchを復帰させるためのsw2
    public void sw2()
    {
        Aswitch = true;
    }
}

/*
 * Toggles a scoring mode from the attached UI Button. Each click alternately calls Rpai2 and test
 * on the linked r1move and l1move, or Lend on both. While the mode is on, Update makes sure a
 * coroutine is running that calls hscore.changepoint(2) every half second.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Wpai : MonoBehaviour
{
    public R1move r1move;
    public L1move l1move;
    private bool isOn = false; // ボタンの状態を表す変数
    private Button button;
    hscore hs;
    /// <summary>
    /// Holds the running ScoRoutine, or null. Update starts a new one only when this is null, so
    /// Update never starts a second one while one is running.
    /// </summary>
    private Coroutine scoCoroutine = null;

    void Start()
    {
        hs = GameObject.FindObjectOfType<hscore>();
        button = GetComponent<Button>();
        button.onClick.AddListener(ToggleState); // ボタンがクリックされた時にToggleState関数を呼び出す
    }

    void Update()
    {
        if (isOn)
        {
            // scoCoroutineがnullなら新しいコルーチンを開始
            if (scoCoroutine == null)
            {
                scoCoroutine = StartCoroutine(ScoRoutine());
            }
        }
    }

    public void ToggleState()
    {
        // 切り替えるための関数
        if (isOn == false)
        {
            r1move.Rpai2();
            l1move.test();
            isOn = true;
            Debug.Log(isOn);
        }
        else
        {
            l1move.Lend();
            r1move.Lend();
            isOn = false;
            Debug.Log(isOn);
        }
    }

    IEnumerator ScoRoutine()
    {
        // isOn is checked only after each wait. Turning the mode off and on again within half a
        // second lets the same coroutine keep going instead of starting another.
        while (isOn)
        {
            hs.changepoint(2);
            yield return new WaitForSeconds(0.5f);
        }
        scoCoroutine = null; // コルーチン終了後にnullを設定
    }
}

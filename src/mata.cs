/*
 * Makes the attached Button start the bonus ball sequence on the scene's trick component and then
 * lock itself for five seconds. isButtonActive mirrors button.interactable so that a click is
 * ignored while the lock is on. A coroutine clears both after the delay.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class mata : MonoBehaviour
{
    private bool isButtonActive = true; // ボタンの有効状態を示すフラグ
    Button button;
    trick tri;

    void Start()
    {
        // Found once at start. Trickstart assumes that a trick component exists in the scene.
        tri = FindObjectOfType<trick>();//コンポーネントのスクリプトを呼び出し
        // ボタンの参照を取得
        button = GetComponent<Button>();

        // ボタンが有効であることを確認してから動作を設定
        if (button != null)
        {
            // ボタンがクリックされたときの動作を設定
            button.onClick.AddListener(OnButtonClick);
        }
    }

    void OnButtonClick()
    {
        // ボタンが有効であればこの処理
        if (isButtonActive)
        {
            // The bonus starts before the lock is set, and both happen in the same click.
            Trickstart();

            // 5秒間ボタンを無効にする
            DisableButtonForSeconds(5f);
        }
    }

    void Trickstart()
    {
        tri.trickstartbonus();
    }

    // 指定した秒数だけボタンを無効にするメソッド
    void DisableButtonForSeconds(float seconds)
    {
        // The flag and the interactable state are changed together and restored together in
        // EnableButtonAfterDelay.
        isButtonActive = false;
        button.interactable = false;

        // 指定秒数後にボタンを再び有効にする
        StartCoroutine(EnableButtonAfterDelay(seconds));
    }

    // 指定した時間が経過した後にボタンを有効にするコルーチン
    System.Collections.IEnumerator EnableButtonAfterDelay(float delay)
    {
        // WaitForSeconds uses scaled time, so if Time.timeScale is 0 the button stays locked.
        yield return new WaitForSeconds(delay);
        isButtonActive = true;
        button.interactable = true;
    }
}

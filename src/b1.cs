/*
 * Registers a click listener on the inspector-assigned button when one is set; the handler has an
 * empty body and the maru1 field is not assigned.
 */
using UnityEngine.UI;
using UnityEngine;

public class b1 : MonoBehaviour
{
    public Button button; // ボタンのインスペクタ参照

    private maru1 maru;


    void Start()
    {
        if (button != null)
        {
            // ボタンが押されたときのイベントリスナーを設定
            button.onClick.AddListener(OnButtonClick);
        }
    }

    void OnButtonClick()
    {

    }
}

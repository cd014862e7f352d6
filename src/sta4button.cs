/*
 * Swaps the assigned Button's image between two sprites: normalImage at start and after
 * OnButtonUp, pressedImage after OnButtonDown. Neither handler is called from within this class.
 */
using UnityEngine;
using UnityEngine.UI;

public class sta4button : MonoBehaviour
{
    public Button button;
    public Sprite normalImage; // 通常時の画像
    public Sprite pressedImage; // ボタンが押された時の画像

    void Start()
    {
        button.image.sprite = normalImage; // 通常時の画像を設定
    }

    // ボタンが押された時の処理
    public void OnButtonDown()
    {
        button.image.sprite = pressedImage; // ボタンが押された時の画像に切り替え
    }

    // ボタンが離された時の処理
    public void OnButtonUp()
    {
        button.image.sprite = normalImage; // ボタンが離された時の画像を設定
    }
}

/*
 * Counts calls to the parameterless OnPointerDown and calls seserihu.eventstart once the count
 * passes five. chibion sets the Animator bool "chibi". The overloads taking PointerEventData only
 * track a pressed flag, and on release they clear "chibi0".
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class chibi : MonoBehaviour
{
    Animator animator;
    private int clickCount = 0; // クリック回数をカウントする変数
    seserihu sese;
    private bool isButtonPressed = false; // ボタンが押されたかどうかの状態

    void Start()
    {
        sese = GameObject.FindObjectOfType<seserihu>();
        animator = GetComponent<Animator>();
    }

   public void OnPointerDown(PointerEventData eventData)
    {
        isButtonPressed = true; // ボタンが押された時にフラグを立てる
        Debug.Log("Button Pressed!");
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        isButtonPressed = false; // ボタンが離された時にフラグを下ろす
        Debug.Log("Button Released!");
        animator.SetBool("chibi0", false);
    }

    // Update is called once per frame
    void Update()
    {
        if (isButtonPressed)
        {
            Debug.Log("Button is pressed.");
        }
    }

    public void chibion()
    {
        animator.SetBool("chibi", true);
    }
    // クリックが検出されたときに呼ばれる関数
    public void OnPointerDown()
    {
        clickCount++; // クリック回数をインクリメント
        Debug.Log("Clicked count: " + clickCount);

        // The count starts at 0 and is never reset. The sixth call is the first to reach
        // eventstart, and every later call reaches it again.
        if(clickCount > 5)
        {
            sese.eventstart();
        }
    }
}

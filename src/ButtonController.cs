/*
 * Drives the Animator bool "chibi0" from pointer input: the pointer handlers only flip a flag,
 * Update sets the bool true on every frame the flag is up, and release sets it false.
 */
using UnityEngine;
using UnityEngine.EventSystems; // 必要

public class ButtonController : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    private bool isButtonPressed = false; // ボタンが押されたかどうかの状態
    Animator animator;

    void Start()
    {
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
        // The flag is cleared first, so the next Update does not set the bool back to true.
        animator.SetBool("chibi0", false);
    }

    // Update is called once per frame
    void Update()
    {
        if (isButtonPressed)
        {
            Debug.Log("Button is pressed.");
            animator.SetBool ("chibi0", true);
        }
    }
}

/*
 * Makes the attached Button call Lpai on the assigned L1move and then Rpai on the assigned R1move
 * on every click. Both references are set in the inspector.
 */
using UnityEngine;
using UnityEngine.UI;

public class threemaru : MonoBehaviour
{
    public R1move r1move;
    public L1move l1move;
    Button button;

    void Start()
    {
        // ボタンの参照を取得
        button = GetComponent<Button>();

        // ボタンがクリックされたときの動作を設定
        if (button != null)
        {
            button.onClick.AddListener(OnButtonClick);
        }
    }

    void OnButtonClick()
    {
        l1move.Lpai();
        r1move.Rpai();
    }
}

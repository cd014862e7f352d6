/*
 * Wires a UI Button so that each click calls Rpai on the assigned R1move; if none is assigned,
 * clicks do nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class Rbutton : MonoBehaviour
{
    public R1move r1move;

    private Button button;

    void Start()
    {
        button = GetComponent<Button>();

        button.onClick.AddListener(OnButtonClicked);
    }

    void OnButtonClicked()
    {
        if (r1move != null)
        {
            r1move.Rpai();
        }
    }
}

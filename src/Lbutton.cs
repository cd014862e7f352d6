/*
 * Wires a UI Button so that each click calls Lpai on the assigned L1move; if none is assigned,
 * clicks do nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class Lbutton : MonoBehaviour
{
    public L1move l1move;

    private Button button;

    void Start()
    {
        button = GetComponent<Button>();

        button.onClick.AddListener(OnButtonClicked);
    }

    void OnButtonClicked()
    {
        if (l1move != null)
        {
            l1move.Lpai();
        }
    }
}

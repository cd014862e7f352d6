/*
 * Detects when the three counting bumpers agree. maru1–maru3 report their states through mc1–mc3
 * into A, B and C. Update sets bonus while any two differ. On the first frame all three match
 * again, it clears bonus, fires both flippers through Lpai and Rpai, and calls
 * score.changepoint(3). All three values start at 0, so no bonus fires until the states have
 * differed and then matched.
 */
using UnityEngine;

public class master : MonoBehaviour
{
    public AudioClip mySound;
    private AudioSource audioSource;

    private L1move l1;
    private R1move r1;
    private int A = 0;
    private int B = 0;
    private int C = 0;
    /// <summary>
    /// Arms the reward; it is cleared when paid, so one match pays once.
    /// </summary>
    public bool bonus;
    private score sco;

    void Start()
    {
        sco = FindObjectOfType<score>();
        audioSource = GetComponent<AudioSource>();

        // "Lpai"と"Rpai"という名前のGameObjectを検索
        GameObject lObject = GameObject.Find("Lpai");
        GameObject rObject = GameObject.Find("Rpai");

        // GameObjectが見つかった場合、L1moveコンポーネントを取得
        if (lObject != null)
        {
            l1 = lObject.GetComponent<L1move>();
        }
        else
        {
            Debug.LogError("L1moveGameObjectが見つかりませんでした。");
        }
        // GameObjectが見つかった場合、R1moveコンポーネントを取得
        if (rObject != null)
        {
            r1 = rObject.GetComponent<R1move>();
        }
        else
        {
            Debug.LogError("R1moveGameObjectが見つかりませんでした。");
        }
        Debug.Log($"start: {A}{B}{C}");
    }

    void Update()
    {
        // For example, A = 1, B = 1, C = 0 arms the bonus; once maru3 steps to 1, A = B = C = 1
        // pays out.
        if (A != B || B != C || C != A)
        {
            bonus = true;
        }
        else if (A == B && B == C)
        {
            if (bonus)
            {
                bonus = false;
                // Each flipper call passes through that flipper's own end gate, so it adds points
                // only if that flipper is not mid-swing.
                l1.Lpai();
                r1.Rpai();
                sco.changepoint(3);

            }
        }
    }


    public void mc1(int value1)
    {
        A = value1;
    }
    public void mc2(int value2)
    {
        B = value2;
    }
    public void mc3(int value3)
    {
        C = value3;
    }
}

/*
 * Tracks a meter A out of B (100 of 500 at start) that flipper and heart hits raise. Each frame
 * while ahe is false, it draws the fill and the percentage. Depending on the band, it changes the
 * sotai1 animation and plays the serihu lines in order, using serihuA to step 0 → 1 → 3 → 4 → 0.
 * At 100% or more, overevent starts shio, stops it 3 seconds later, then lowers A by 1 per second
 * down to 25. Reaching 25 plays the last line and resets serihuA.
 */
using UnityEngine;
using UnityEngine.UI;

public class hscore : MonoBehaviour
{
    public Text textObject;
    public int A = 100;
    public int B = 500;
    public Image fillImage;
    public float percentage;
    public sotai1 so;
    public shio shi;
    public serihu seri;
    private int serihuA = 0;
    public bool ahe = false;

    void Update()
    {
        if (!ahe)
        {
            // Casting to float makes 100/500 give 0.2 rather than integer 0.
            float fillAmount = (float)A / (float)B;
            fillImage.fillAmount = Mathf.Clamp01(fillAmount);
            // For example, A = 250 and B = 500 gives 50.0%, which falls in the 40–79 band.
            float percentage = ((float)A / (float)B) * 100f;
            textObject.text = percentage.ToString("F1") + "%";
            // The bands are tested on the float value, so 79.5 matches neither band and leaves the
            // animation unchanged.
            if (percentage >= 40 && percentage <= 79)
            {
                so.Change1();
                // serihuA lets each line play once per cycle and only in this order.
                if (serihuA == 0)
                {
                    seri.serihu1();
                    serihuA = 1;
                }
            }
            if (percentage >= 80 && percentage <= 99)
            {
                so.Change2();
                if (serihuA == 1)
                {
                    seri.serihu2();
                    serihuA = 3;
                }
            }
            else if (percentage >= 100)
            {
                so.Change2();
                overevent();
            }
        }
    }
    /// <summary>
    /// A 1 adds 3 and a 2 adds 2; any other number changes nothing. There is no upper cap here, so
    /// the text can pass 100% while the fill stays clamped at 1.
    /// </summary>
    public void changepoint(int number)
    {
        if (number == 1)
        {
            A += 3;
        }
        if (number == 2)
        {
            A += 2;
        }
    }


    public void overevent()
    {
        // While the stop is pending or A is draining, schedule no more each frame.
        if (IsInvoking("InvokeSStop") || IsInvoking("DecreaseA"))
        {
            return;
        }
        shi.SStart();
        if (serihuA == 3)
        {
            seri.serihu25();
            serihuA = 4;
        }
        // Invoke finds the method by this string, so it must match InvokeSStop's name.
        Invoke("InvokeSStop", 3f);
    }

    private void InvokeSStop()
    {
        shi.Sstop();
        // 1秒ごとに A を 1 減らすメソッドを開始
        InvokeRepeating("DecreaseA", 0f, 1f);
    }

    private void DecreaseA()
    {
        // The drain stops at 25, which is 5% of 500.
        if (A > 25)
        {
            A--;
        }
        else
        {
            // Ends the repeating call; A stays at 25 until hits raise it again.
            CancelInvoke("DecreaseA");
            if (serihuA == 4)
            {
                seri.serihu3();
                serihuA = 0;
            }
        }
    }
}

/*
 * Increments A once per frame and shows A/maxValue, clamped to 0–1, on the slider; with maxValue
 * 100 the bar is full after 100 frames.
 */
using UnityEngine;
using UnityEngine.UI;

public class gauge : MonoBehaviour
{
    public int A;
    public float maxValue = 100f;
    public Slider gaugeSlider;


    void Update()
    {
        A++;
        UpdateGauge();
    }

    void UpdateGauge()
    {
        if (gaugeSlider != null)
        {
            gaugeSlider.value = Mathf.Clamp01(A / maxValue);
        }
    }
}

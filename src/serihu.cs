/*
 * Types dialogue lines into a Text one character at a time. Start plays serihuText1. serihu1,
 * serihu2, serihu25 and serihu3 pick the later lines, and serihu1 to serihu25 switch to the
 * alternate texts 6–8 once A is true; serihu3 sets A after starting its line. isSerihuRunning
 * stays true until the typing and the pause after it end, so a call made in the meantime is
 * dropped, not queued.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class serihu : MonoBehaviour
{
    public Text textObject;
    public string serihuText = "";
    public string serihuText1 = "1";
    public string serihuText2 = "2";
    public string serihuText3 = "3";
    public string serihuText4 = "4";
    public string serihuText5 = "5";
    public string serihuText6 = "6";
    public string serihuText7 = "7";
    public string serihuText8 = "8";
    public bool A = false;
    public float textSpeed = 0.1f;
    public float delayBetweenSentences = 1.0f;
    /// <summary>
    /// Stops two DisplayText coroutines from writing to the same Text at once.
    /// </summary>
    private bool isSerihuRunning = false;

    void Start()
    {
        textObject.text = "";
        serihuf();
    }
    public void serihuf()
    {
        if (!isSerihuRunning)
        {
            isSerihuRunning = true;
            textObject.text = "";
            // DisplayText reads serihuText as it types, so the chosen line is copied here first.
            serihuText = serihuText1;
            StartCoroutine(DisplayText());
        }

    }
    public void serihu1()
    {
        if (!isSerihuRunning)
        {
            isSerihuRunning = true;
            textObject.text = "";
            if (A)
            {
                serihuText = serihuText6;
            }
            else
            {
                serihuText = serihuText2;
            }
            StartCoroutine(DisplayText());
        }
    }
    public void serihu2()
    {
        if (!isSerihuRunning)
        {
            isSerihuRunning = true;
            textObject.text = "";
            if (A)
            {
                serihuText = serihuText7;
            }
            else
            {
                serihuText = serihuText3;
            }
            StartCoroutine(DisplayText());
        }
    }
    public void serihu25()
    {
        if (!isSerihuRunning)
        {
            isSerihuRunning = true;
            textObject.text = "";
            if (A)
            {
                serihuText = serihuText8;
            }
            else
            {
                serihuText = serihuText4;
            }
            StartCoroutine(DisplayText());
        }
    }
    public void serihu3()
    {
        if (!isSerihuRunning)
        {
            isSerihuRunning = true;
            textObject.text = "";
            serihuText = serihuText5;
            StartCoroutine(DisplayText());
            // Set after the coroutine starts; serihuText5 is shown regardless, and later serihu1,
            // serihu2 and serihu25 calls use the alternate lines.
            A = true;
        }
    }

    private IEnumerator DisplayText()
    {
        // For example, a 10-character line at textSpeed 0.1 takes 1 s to type, plus
        // delayBetweenSentences of 1 s before another line can start.
        foreach (char letter in serihuText)
        {
            textObject.text += letter;
            yield return new WaitForSeconds(textSpeed);
        }
        yield return new WaitForSeconds(delayBetweenSentences);
        // The text stays on screen; the next line call clears it.
        isSerihuRunning = false;
    }
}

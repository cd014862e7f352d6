/*
 * Counts remaining balls from 3 and shows them in displayText. A minus call at zero saves the
 * score and loads the gameover1 scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class zanki : MonoBehaviour
{
    public Text displayText; 
    score sco;
    private int tama = 3; 

    private void Start()
    {
        sco= FindObjectOfType<score>(); 
        UpdateText(); 
    }

    public void UpdateText()
    {
        displayText.text = "◯× " + tama; 
    }
    public void minus()
    {
        // Example: three calls take the count from 3 to 2, 1 and 0. The fourth call sees 0, saves
        // the score and requests the scene load.
        if (tama == 0)
        {
            sco.save();
            SceneManager.LoadScene("gameover1");
        }
        tama--;
        UpdateText();
    }
}

/*
 * Holds the running point total and shows it in its Text every frame. changepoint adds points by
 * event code, and save hands the current total to savescore, which is looked up at start.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class score : MonoBehaviour
{
   public float point;
   public Text scoreText; 
   int A;
   savescore sa;

   void Start()
   {
        sa = FindObjectOfType<savescore>();//コンポーネントのスクリプトを呼び出し
        scoreText = GetComponent<Text>();
        if (scoreText == null)
        {
            Debug.LogWarning("Textコンポーネントが見つかりません。");
        }
   }

   void Update()
   {
       if (scoreText != null)
       {
           scoreText.text = point.ToString();
       }
   }

   public void changepoint(int number)
   {
        // Codes 1 to 4 add 10, 35, 30 and 5 at once. Code 5 starts a count-up, and any other code
        // adds nothing.
        if(number == 1)
        {
            point += 10;
        }
        if(number == 2)
        {
            point += 35;
        }
        if(number == 3)
        {
            point += 30;
        }
        if (number == 4)
        {
            point += 5;
        }
        if(number == 5)
        {
           StartCoroutine(ChangePointCoroutine(1));
        }
   }

   System.Collections.IEnumerator ChangePointCoroutine(int target)
    {
        A = 0;
        // This loop adds 1 point per step for 300 steps, 300 in all. A 0.001 second wait still
        // resumes no sooner than the next frame, so the count-up takes at least 300 frames.
        while(A < 300)
        {
            A++;
            point++;
            scoreText.text = point.ToString();
            yield return new WaitForSeconds(0.001f);
        }
    }

    public void save()
    {
        // Fails if no savescore component was found at start.
        sa.savestart(point);
    }

}

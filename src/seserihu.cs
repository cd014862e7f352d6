/*
 * Types sentences into textField one character at a time. One sentence starts at start, and
 * another each time eventstart is called. suu counts these starts, and only the first three type
 * anything. Once suu reaches 3, Update calls the chibi component and, unless demo is set, unlocks
 * the two eveon buttons once.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class seserihu : MonoBehaviour
{
    public eveon ev;
    public eveon ev2;

    public Text textField; // Textコンポーネントへの参照
    public string[] sentences; // 表示する文章たち
    public float delay = 0.1f; // 1文字ごとの表示間隔
    int suu;

    private int currentIndex = 0; // 現在の文章のインデックス
    chibi chi;
    bool onchi;
    public bool demo;

    void Start()
    {
        // 初期化
        textField.text = "";

        chi = FindObjectOfType<chibi>();//コンポーネントのスクリプトを呼び出し
        // 1文字ずつ表示する処理を開始
        StartCoroutine(ShowNextSentence());
    }

    void Update()
    {
        // 3回目の文章を表示した
        if(suu == 3 && onchi == false)
        {
            // suu becomes 3 as soon as the third sentence starts typing. With demo true, onchi is
            // never set, so chibion is called on every frame from then on.
            chi.chibion();
            if(demo == false)
            {
                onchi = true;
                Debug.Log("隠しイベント");
                ev.EnableButton();
                ev2.EnableButton2();
            }
        }
    }

    public void eventstart()
    {
        StartCoroutine(ShowNextSentence());
    }

    IEnumerator ShowNextSentence()
    {
        // Every start is counted, including ones after the third, which type nothing.
        suu++;
        if(suu <4)
        {
        // 現在の文章を空にする
        textField.text = "";

        // 1文字ずつ表示する
        string currentSentence = sentences[currentIndex];
        // Each character waits delay seconds, so a 20-character sentence at 0.1 takes about 2
        // seconds. The index then wraps, so with two sentences the order is 0, 1, 0.
        for (int i = 0; i < currentSentence.Length; i++)
        {
            textField.text += currentSentence[i];
            yield return new WaitForSeconds(delay);
        }

        // 次のインデックスを更新
        currentIndex = (currentIndex + 1) % sentences.Length;

        yield return new WaitForSeconds(1f);

        }
    }
}

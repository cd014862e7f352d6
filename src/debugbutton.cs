/*
 * Loads the scene named "stage1" whenever Z is pressed, in any scene that contains this component.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class debugbutton : MonoBehaviour
{
    void Start()
    {

    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Z))
        {
            SceneManager.LoadScene("stage1");
        }
    }

}

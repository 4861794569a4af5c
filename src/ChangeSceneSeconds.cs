/*
 * On Awake, starts a coroutine that waits two seconds of scaled time and then loads the scene
 * named "Game 3".
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

public class ChangeSceneSeconds : MonoBehaviour
{
    

    void Awake()
    {
        StartCoroutine(ChangeScene());
    }

    IEnumerator ChangeScene()
    {
        yield return new WaitForSeconds(2f);
        
        SceneManager.LoadScene("Game 3");
    }

    void Update()
    {
       
    }
}

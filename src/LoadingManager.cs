/*
 * Each time it is enabled, it starts a coroutine that waits 0.44 seconds in all (0.1 then 0.34),
 * then loads the Game scene and calls CallAndroidUtil.
 */
using System.Collections;

using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadingManager : MonoBehaviour
{
    private void OnEnable()
    {
        StartCoroutine(LoadScene());
    }

    private IEnumerator LoadScene()
    {
        yield return new WaitForSeconds(0.1f);
        yield return new WaitForSeconds(0.34f);

        SceneManager.LoadScene("Game");
        CallAndroidUtil.GetInstance.CallAndroid("chaping", new object[0]);
    }
}

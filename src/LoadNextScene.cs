/*
 * Waits 0.1 seconds, then loads the "loader" scene asynchronously, holding activation until
 * loading is ready.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadNextScene : MonoBehaviour
{
	private const float LOAD_READY_PERCENTAGE = 0.9f;

	private void Start()
	{
		StartCoroutine(LoadingSceneRealProgress("loader"));           
	}

	private IEnumerator LoadingSceneRealProgress(string sceneName)
	{
		yield return new WaitForSeconds(0.1f);
		
		AsyncOperation sceneAO = SceneManager.LoadSceneAsync(sceneName);
		sceneAO.allowSceneActivation = false;
		while (!sceneAO.isDone)
		{
			// Unity stops progress at 0.9 while activation is disallowed, so 0.9 marks a finished
			// load.
			if (sceneAO.progress >= LOAD_READY_PERCENTAGE)
			{
				sceneAO.allowSceneActivation = true;
			}
			yield return null;
		}
	}
}

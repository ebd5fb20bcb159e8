/*
 * Loads sceneToLoad in the background with activation held while a fill image tweens toward the
 * load progress. Once progress reaches 0.9, the image fills fully over ten seconds and then the
 * scene is allowed to activate.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using DG.Tweening;

public class Loading : MonoBehaviour {

	public	string sceneToLoad = "GamePlay";
	public Image fillImag;
	private AsyncOperation async;
	
	void Start()
	{
		Time.timeScale = 1;
		async = SceneManager.LoadSceneAsync(sceneToLoad);
		// While activation is held, Unity's progress stops at 0.9, so _Loading waits for 0.9
		// rather than 1.
		async.allowSceneActivation = false;
		_Loading();
	}
	
	public void _Loading()
	{
		if(async.progress >= 0.9f)
		{
			fillImag.DOFillAmount(1, 10).OnComplete(()=>{async.allowSceneActivation = true;}).WaitForCompletion();
		}
		else
		{
			// Each one-second tween is followed by another check half a second later.
			fillImag.DOFillAmount(async.progress, 1).OnComplete(()=>{Invoke("_Loading",0.5f);}).WaitForCompletion();
		}	
	}
}

/*
 * Startup coroutine: loads the splashscreen sprites, starts the game flow scene load, plays the
 * splashscreen while that load runs, then activates the scene.
 */
using Rentetor.MetalSlug.PlayerRun;
using System.Collections;
using Rentetor.Tools.FSM;
using UnityEngine;

public class InitialLoading : MonoBehaviour
{
    [SerializeField]
    private LoadAddressableScene _sceneLoader;

    [SerializeField]
    private SplashscreenTransition _splashscreenTransition;

    [SerializeField]
    private SaveFeedback _saveFeedback;

    private IEnumerator Start()
    {
        yield return null;
        Debug.Log("Load splashscreen sprites");
        yield return _splashscreenTransition.LoadSprites();
        Debug.Log("Load game flow scene");
        // Not awaited, so loading overlaps the splashscreen.
        _sceneLoader.LoadScene();

        Debug.Log("Show splashscreen");
        yield return StartCoroutine(_splashscreenTransition.Run());
        Debug.Log("Splashscreen ended");
        _splashscreenTransition.ReleaseSprites();
        // The loading feedback shows only if the splashscreen ends before the load, and hides once
        // the load finishes.
        if (!_sceneLoader.GetSceneLoadOperation().IsDone)
        {
            Debug.Log("Scene not loaded yet, display loading animation");
            yield return _saveFeedback.ShowLoading(true);
            yield return _sceneLoader.GetSceneLoadOperation();
            yield return _saveFeedback.ShowLoading(false);
        }

        Debug.Log("Activate game flow scene");
        yield return _sceneLoader.ActivateSceneAsync();
    }
}

// GeneratorScene: builds the organisers' schedule generator scene in code: LoadScenes with its
// CommunicationManager (whose replies go to LoadScenes), the text field for the competition id
// and the button that calls LoadScenes.GetID.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using static SceneKit;

public class GeneratorScene
{
    public LoadScenes LoadScenes;
    public CommunicationManager CommunicationManager;
    public Camera Camera;
    public GameObject TextField;
    public GameObject Gerar;
    public List<GameObject> Roots = new List<GameObject>();

    /// <summary>Builds the scene; serverUrl is the tournament server, e.g. http://127.0.0.1:5080.</summary>
    public static GeneratorScene Build(string serverUrl)
    {
        GeneratorScene scene = new GeneratorScene();

        GameObject camera = Node("Main Camera", null);
        scene.Camera = camera.AddComponent<Camera>();

        GameObject loadScenes = Node("LoadScenes", null);
        scene.LoadScenes = loadScenes.AddComponent<LoadScenes>();

        GameObject communication = Node("CommunicationManager", null);
        scene.CommunicationManager = communication.AddComponent<CommunicationManager>();
        scene.CommunicationManager.TheLoadScenes = scene.LoadScenes;
        scene.CommunicationManager.TheAppManager = null;
        scene.CommunicationManager.Main_url = AppScene.ApiUrl(serverUrl);
        scene.LoadScenes.TheCommunicationManager = scene.CommunicationManager;

        GameObject canvas = Node("Canvas", null);
        scene.TextField = Node("TextField", canvas.transform, 540, 1100, 800, 120);
        scene.TextField.AddComponent<InputField>();
        scene.LoadScenes.TextField = scene.TextField;

        // A UnityEngine.UI.Button whose OnClick calls LoadScenes.GetID; the engine stand-in has
        // no UI.Button, so the shell's "tap GetID" makes that call (see Shell).
        scene.Gerar = Node("Gerar", canvas.transform, 540, 800, 400, 120);

        scene.Roots.AddRange(new[] { camera, loadScenes, communication, canvas });
        return scene;
    }
}

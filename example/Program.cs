// Does the engine's part: loads the scene, calls each part script's Start and, as a bullet's raycast would, calls OnHit on the part it hits.
// Start: dotnet run --project example -- LEVEL TAG SHOT...   (SHOT is head, body or leg)
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public class Scene
{
    /// <summary>
    /// root is handed to every part as RootObject; model, its child, is the parent of the three
    /// part objects.
    /// </summary>
    public readonly GameObject root, model, failedPanel;
    public readonly Text shotText;
    public readonly Dictionary<string, GameObject> parts = new Dictionary<string, GameObject>();

    public Scene(int level, string tag)
    {
        // The level reaches the part scripts only through this stored key, which is written before
        // any part's Start runs.
        PlayerPrefs.SetInt("LevelNo", level);
        // Tagged so that GameObject.FindWithTag can reach the UI and gameplay objects.
        GameObject ui = new GameObject("GameUI") { tag = "GameController" };
        shotText = new GameObject("ShotText").AddComponent<Text>();
        ui.AddComponent<GamePlayUIController>().shotText = shotText;
        failedPanel = new GameObject("LevelFailedPanel");
        // Starts hidden; GamePlayController.Failed shows it, and that is how a failed mission is
        // read.
        failedPanel.SetActive(false);
        GameObject game = new GameObject("GamePlay") { tag = "GameController2" };
        game.AddComponent<GamePlayController>().levelFailedPanel = failedPanel;

        root = new GameObject("Character") { tag = tag };
        root.AddComponent<Status>();
        root.AddComponent<hoMove>();
        root.AddComponent<Animation>();
        model = new GameObject("Model");
        model.transform.parent = root.transform;
        model.AddComponent<Animation>();
        AddPart<Hit_Head>("head");
        AddPart<Hit_Body>("body");
        AddPart<Hit_Normal>("leg");
    }

    /// <summary>
    /// Start must be a non-public instance method that reflection on T can see; if there is none,
    /// GetMethod returns null and Invoke throws. RootObject is set first so Start can read it, and
    /// when head's Start runs, model has no other child yet.
    /// </summary>
    void AddPart<T>(string part) where T : AS_BulletHiter, new()
    {
        GameObject gameObject = new GameObject(part);
        gameObject.transform.parent = model.transform;
        gameObject.AddComponent<BoxCollider>();
        T script = gameObject.AddComponent<T>();
        script.RootObject = root;
        typeof(T).GetMethod("Start", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(script, null);
        parts[part] = gameObject;
    }

    // Fires one bullet at the part; a part whose collider is off is missed.
    public bool Fire(string part)
    {
        // An unknown part name throws KeyNotFoundException here; a disabled collider returns false
        // before any bullet is made.
        if (!parts[part].GetComponent<BoxCollider>().enabled)
            return false;
        AS_Bullet bullet = new GameObject("Bullet").AddComponent<AS_Bullet>();
        bullet.Damage = 10;
        bullet.HitForce = 5;
        // GetComponent matches the part script by its base type; the hit is a default RaycastHit,
        // so its point is (0, 0, 0).
        parts[part].GetComponent<AS_BulletHiter>().OnHit(new RaycastHit(), bullet);
        return true;
    }

    public static void Main(string[] args)
    {
        Scene scene = new Scene(int.Parse(args[0]), args[1]);
        for (int i = 2; i < args.Length; i++)
        {
            string shot = scene.Fire(args[i]) ? args[i] : args[i] + " missed, its collider is off";
            // Points, the shot counters and health carry over between shots, so each line shows
            // running totals.
            Console.WriteLine(shot + " | text: " + scene.shotText.text + " | Points " + PlayerPrefs.GetInt("Points")
                + " | head " + GamePlayController.headShots + " body " + GamePlayController.bodyShots
                + " leg " + GamePlayController.legShots + " | health " + scene.root.GetComponent<Status>().Health
                + " | failed panel " + (scene.failedPanel.activeSelf ? "shown" : "hidden"));
        }
    }
}

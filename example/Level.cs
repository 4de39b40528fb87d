// Does the Unity editor's part.
using UnityEngine;

// Two frames with the player at z 20 and then at 5, then three trigger entries, with the state
// logged after each step.
var level = new Level();
level.Frame(20);
level.Frame(5);
level.Trigger("Platform", "Player");
level.Trigger("Hazard", "Rock");
level.Trigger("IslaFinal", "Player");

/// <summary>
/// Builds the scene by hand and drives it by sending Unity callback names to every object.
/// </summary>
public class Level
{
    Renderer isla;
    GameObject particles;
    AudioSource audio;

    public record State(Color isla, bool particles, bool audio, Vector3? hazard, string scene);

    public State Now => new(isla.material.color, particles.activeSelf, audio.isPlaying, GameObject.Find("Hazard")?.GetComponent<Rigidbody>().velocity, UnityEngine.SceneManagement.SceneManager.loadedScene);

    public Level()
    {
        // The static scene list is shared by every Level, so it is emptied first; otherwise stale
        // objects would answer Find and receive messages.
        GameObject.scene.Clear();
        // AudioManager's Awake looks up this AudioSource, so it must be added before Awake is
        // sent.
        audio = Add<AudioManager>("AudioManager").gameObject.AddComponent<AudioSource>();
        Add<Collider>("Player").gameObject.layer = LayerMask.NameToLayer("Character");
        Add<Collider>("Rock").gameObject.tag = "Obstacle";
        var platform = Add<PlayerListener>("Platform");
        platform.player = GameObject.Find("Player").transform;
        platform.maxDistance = 5;
        platform.audioClip = new AudioClip();
        isla = Add<Renderer>("Isla");
        particles = Add<ParticleSystem>("Particles").gameObject;
        isla.transform.parent = particles.transform.parent = platform.transform;
        var hazard = Add<Rigidbody>("Hazard").gameObject.AddComponent<IAMovement>();
        hazard.minSpeed = 2;
        hazard.maxSpeed = 4;
        Add<IslaFinalController>("IslaFinal");
        // Awake reaches every object before any Start, and only after all the wiring above, as in
        // Unity.
        Send("Awake");
        Send("Start");
    }

    static T Add<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

    static void Send(string methodName) => GameObject.scene.ForEach(o => o.SendMessage(methodName));

    public void Frame(float playerZ)
    {
        // The player is moved before Update is sent, so scripts read the new z in the same frame.
        GameObject.Find("Player").transform.position = new(0, 0, playerZ);
        Send("Update");
        Debug.Log($"Player at {playerZ}: {Now}");
    }

    public void Trigger(string target, string other)
    {
        // The other object's Collider is passed as the argument, or null if it has none.
        GameObject.Find(target).SendMessage("OnTriggerEnter", GameObject.Find(other).GetComponent<Collider>());
        Debug.Log($"{other} enters {target}: {Now}");
    }
}

/*
 * Lights up a platform with a yellow material, particles and an audio clip while the player is
 * within maxDistance and the audio manager allows playback. This is checked every frame until a
 * Character-layer object enters the trigger, which turns the platform white, stops the audio,
 * hides the particles and ends further checks. Awake needs an object named "AudioManager" and a
 * child named "Isla".
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PlayerListener : MonoBehaviour
{
    public Transform player;

    public AudioClip audioClip;

    AudioManager audioManager;

    ParticleSystem myParticleSystem;

    public int maxDistance;

    Renderer isla;

    /// <summary>
    /// Once false, Update stops checking distance, so the platform cannot light up again.
    /// </summary>
    bool isEnabled=true;
    void Awake()
    {
        audioManager = GameObject.Find("AudioManager").GetComponent<AudioManager>();

        isla = GetChildGameObject(gameObject,"Isla").GetComponent<Renderer>();

        myParticleSystem = GetComponentInChildren<ParticleSystem>();
        // Particles stay hidden until the player comes near.
        myParticleSystem.gameObject.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        if(isEnabled)
        {
            VerifyDistanceToPlayer();
        }
        
    }

    private void OnTriggerEnter(Collider other) {
        if(other.gameObject.layer == LayerMask.NameToLayer("Character"))
        {
            isEnabled = false;
            modifyPlatform(isEnabled);
        }
    }
    private void VerifyDistanceToPlayer()
    {
        // The comparison is inclusive: with maxDistance 5, a player exactly 5 units away lights
        // the platform.
        if (Vector3.Distance(player.position, transform.position) <= maxDistance && audioManager.CanReproduce())
        {
            modifyPlatform(true);
        }
    }

    private void modifyPlatform(bool enabled)
    {
        if (enabled)
        {
            audioManager.Reproduce(audioClip);
            isla.material.color = Color.yellow;
            myParticleSystem.gameObject.SetActive(true);
        }
        else
        {
            audioManager.Stop();
            isla.material.color = Color.white;
            myParticleSystem.gameObject.SetActive(false);
        }
    }

    GameObject GetChildGameObject(GameObject fromGameObject, string withName) {
    Transform[] ts = fromGameObject.transform.GetComponentsInChildren<Transform>(true);
    // Inactive children are searched too, and the first match is returned, or null if none
    // matches.
    foreach (Transform t in ts) if (t.gameObject.name == withName) return t.gameObject;
    return null;
}
}

/*
 * Plays _audio once each time the Button on this object is clicked.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlaySound : MonoBehaviour
{
    public AudioClip _audio;
    private AudioSource _source;

    private void Awake()
    {
        // Adds a child at the button's position that owns its own AudioSource, so the button needs
        // no AudioSource set up.
        GameObject child = new GameObject("_sound");
        child.transform.SetParent(this.transform);
        child.transform.localPosition = Vector3.zero;
        _source = child.AddComponent<AudioSource>();

        _source.playOnAwake = false;
        _source.loop = false;
    }

    // Start is called before the first frame update
    void Start()
    {
        // Needs a Button on the same object. A click plays nothing while _audio is null.
        GetComponent<Button>().onClick.AddListener(() =>
        {
            if(_audio != null)
            {
                _source.PlayOneShot(_audio);
            }
        });
    }
}

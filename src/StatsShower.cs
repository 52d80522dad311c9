/*
 * Draws an on-screen overlay of frame rate, frame time and a count of visible mesh renderers.
 * Update accumulates frame time, and about every 0.15 seconds RefreshValues recomputes the numbers
 * from the last frame's delta alone. OnGUI draws them while isActive is set and the game is
 * playing.
 */
using UnityEngine;
using UnityEngine.UI;


public class StatsShower : MonoBehaviour
{

    private GUIStyle _style;

    private float _fps;
    private float _ms;
    private float _drawCalls;

    public bool isActive = true;
    public Color textColor = Color.blue;

    private float refreshTime = 0.15f;
    /// <summary>
    /// Starts equal to refreshTime, so the first Update pushes it past the limit and values appear
    /// at once.
    /// </summary>
    private float curTime = 0.15f;

    private float deltaTime = 0.0f;
    GameObject[] _allobjects;

    void Start()
    {
        // Captured once, so objects created later are never counted. Destroyed ones compare equal
        // to null and are skipped.
        _allobjects = FindObjectsOfType<GameObject>();
        _style = new GUIStyle();
        _style.fontStyle = FontStyle.Bold;
        _style.fontSize = 50;
    }

    // Update is called once per frame
    void Update()
    {
        if (_style.normal.textColor != textColor)
        {
            _style.normal.textColor = textColor;
        }
        // Her update işlemi yerine fpsnin deltaTime'ı alınıyor.
        deltaTime = Time.deltaTime;

        // Burada fps'i update çağrısı sonrası ölçmek için sayaç oluşturuluyor.
        curTime += Time.deltaTime;
        if (curTime > refreshTime)
        {
            RefreshValues();
            curTime = 0f;
        }
    }

    private void RefreshValues()
    {
        _ms = deltaTime * 1000.0f;
        // Example: a delta of 0.02 s gives 20 ms and 50 fps. The cast truncates, so 0.03 s gives
        // 33.
        _fps = (int)(1.0f / deltaTime);


        // Her frame'de drawcall değişebileceği için, drawcall değerini her seferinde güncelliyoruz.
        _drawCalls = 0;

        // The shown draw-call figure is the number of visible MeshRenderer components among the
        // captured objects.
        foreach (var current in _allobjects)
        {
            if (current == null)
                continue;
            var meshRenderer = current.GetComponent<MeshRenderer>();
            if (meshRenderer)
                if (meshRenderer.isVisible)
                    _drawCalls++;
        }
    }


    private void OnGUI()
    {
        if (isActive && Application.isPlaying)
        {
            GUI.Label(new Rect(0, 0, Screen.width, Screen.width), string.Format(
                                                               "FPS : {0}  ({1}ms)", _fps, _ms) +
                                                           "\n" +
                                                           string.Format("Draw Call : {0}", _drawCalls), _style);
        }
    }
}

/*
 * Gear selector: ChangeDir flips isRear and tells GameManager, while Update eases the first
 * child's RectTransform toward BottomPos in reverse and toward TopPos otherwise.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class DR_Object : MonoBehaviour
{
    public static DR_Object instance;
    RectTransform circ;
    public Vector3 TopPos;
    public Vector3 BottomPos;
    public bool isRear;
    public float speed = 10f;

    void Awake()
    {
        instance = this;
        circ = transform.GetChild(0).GetComponent<RectTransform>();
    }

    // Update is called once per frame
    void Update()
    {
        if (isRear)
        {
            // Lerp by deltaTime times speed covers a fixed share of the gap each frame, about 17%
            // at speed 10 and 60 fps, so the knob slows as it nears its target.
            circ.localPosition = Vector3.Lerp(circ.localPosition, BottomPos, Time.deltaTime * speed);
        }
        else
        {
            circ.localPosition = Vector3.Lerp(circ.localPosition, TopPos, Time.deltaTime * speed);
        }
    }

    public void ChangeDir()
    {
        isRear = !isRear;
        GameManager.instance.OnChangedGear(isRear);
    }

}

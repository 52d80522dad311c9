/*
 * A component with a single private Renderer field and no behaviour.
 */
using UnityEngine;
public class OnTrigger : MonoBehaviour
{
    Renderer rend;
}

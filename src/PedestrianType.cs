/*
 * Tags a pedestrian model with the index reported to GameManager at pickup.
 */
using UnityEngine;

public class PedestrianType : MonoBehaviour
{
    public int _index;
}

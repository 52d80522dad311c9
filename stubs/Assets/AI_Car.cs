// Stand-in for the traffic asset's AI car: it drives nothing; OnTriggerAi turns it on and off.
using UnityEngine;

public class AI_Car : MonoBehaviour
{
}

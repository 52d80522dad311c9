/*
 * Holds a private RedAniamtion reference and defines no behaviour of its own.
 */
using UnityEngine;

public class SvetaforEnable : MonoBehaviour
	{
		private RedAniamtion redanimation;
	}

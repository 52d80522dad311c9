/*
 * Writes the same text to the front and back TextMeshPro plates of a car.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;

public class CarPlate : MonoBehaviour {
	
	public TextMeshPro FrontPlate;
	public TextMeshPro BackPlate;

	void Start () {
		
	}

	void Update () {
		
	}

	public void SetPlateText(string _text){
		FrontPlate.text = _text;
		BackPlate.text = _text;
	}
}

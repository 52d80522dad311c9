/*
 * Makes the Button on ButtonPanel clickable when ClickOpen is called.
 */
using UnityEngine;
using UnityEngine.UI;
public class MoneyEnable : MonoBehaviour
{
    public GameObject ButtonPanel;
    public void ClickOpen()
    {
        ButtonPanel.GetComponent<Button>().interactable=true;
    }
   
}

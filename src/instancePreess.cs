/*
 * Forwards a button press to TestIntance.instance, whose Awake must already have run.
 */
using UnityEngine;

public class instancePreess : MonoBehaviour
{
   public void Pressas() 
   {
       TestIntance.instance.Fenrodor();
       
   }

   void Update()
   {
   }
}

/*
 * When hit by a body named Monkey, removes itself and the Doors_closed object.
 */
using UnityEngine;

public class Key : MonoBehaviour
{
   private void OnCollisionEnter2D(Collision2D player) {
        if (player.rigidbody.name == "Monkey"){
            Destroy(this.gameObject);
            Destroy(GameObject.Find("Doors_closed"));
        }
   }
}

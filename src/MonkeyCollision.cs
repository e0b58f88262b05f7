/*
 * On contact, removes objects tagged simple-key-gold, and loads Game Over when touching an object
 * named open-wood-door.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MonkeyCollision : MonoBehaviour
{
    void OnCollisionEnter2D(Collision2D col) {
        if (col.gameObject.tag == "simple-key-gold") {
            Destroy(col.gameObject);
        }
        if (col.gameObject.name == "open-wood-door") {
            SceneManager.LoadScene("Game Over");
        }
   }
}

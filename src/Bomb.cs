/*
 * Counts down each frame; at zero or below, asks MapDestroyer to explode here, then destroys
 * itself.
 */
using UnityEngine;

public class Bomb : MonoBehaviour
{
    public float Countdown = 2f;

    // Update is called once per frame
    private void Update()
    {
        Countdown -= Time.deltaTime;
        if (Countdown <= 0) {
            FindObjectOfType<MapDestroyer>().Explode(transform.position);
            Destroy(gameObject);
        }
    }
}

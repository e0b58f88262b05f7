/*
 * Reads raw input each frame and applies it to the body each physics step.
 */
using UnityEngine;

public class PlayerMovement : MonoBehaviour
{
    public float MoveSpeed = 3f;
    public Rigidbody2D Rigidbody;

    private Vector2 movement;

    public void Update() {
        movement.x = Input.GetAxisRaw("Horizontal");
        movement.y = Input.GetAxisRaw("Vertical");
    }

    public void FixedUpdate() {
        // Diagonal input is not normalised: both axes at 1 move about 1.41 × MoveSpeed.
        Rigidbody.MovePosition(Rigidbody.position + movement * MoveSpeed * Time.fixedDeltaTime);
    }
}

/*
 * Moves its object every frame along direction at speed units per second, and spawners may replace
 * both values after instantiating.
 */
using UnityEngine;
public class MoveForward : MonoBehaviour
{
    [SerializeField]
    private float speed = 10;
    private Vector2 direction = Vector2.up;
    void Update()
    {
        transform.Translate(direction * speed * Time.deltaTime);
    }
    public void SetDirection(Vector2 direction)
    {
        this.direction = direction;
    }
    public void SetSpeed(float speed)
    {
        this.speed = speed;
    }
}

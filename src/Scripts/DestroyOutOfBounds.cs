/*
 * Destroys its object in any frame where its position lies outside a fixed rectangle, so stray
 * projectiles get removed.
 */
using UnityEngine;

public class DestroyOutOfBounds : MonoBehaviour
{
    private readonly float screenLeft    = -7;
    private readonly float screenRight   = 7;
    private readonly float screenTop     = 5;
    private readonly float screenBottom  = -5;
    private void Update()
    {
        float posY = transform.position.y;
        float posX = transform.position.x;
        // The comparisons are strict, so a position exactly on an edge, such as x = 7, is kept.
        if (posY > screenTop || posY < screenBottom || posX > screenRight || posX < screenLeft)
        {
            Destroy(gameObject);
        }
    }
}

/*
 * Handles bullet hits: on a trigger contact it damages the object whose tag matches the bullet's
 * target, then destroys the bullet, and shooters set that target after spawning.
 */
using UnityEngine;

public class DetectCollisions : MonoBehaviour
{
    private string target   = "Enemy";
    private int    damage   = 1;
    private void OnTriggerEnter2D(Collider2D other)
    {
        // Any other tag, or a tag that does not match target, leaves the bullet alive.
        if (other.CompareTag("Enemy") && target.Equals("Enemy"))
        {
            other.GetComponent<EnemyScript>().DealDamage(damage);
            Destroy(gameObject);
        }
        else if (other.CompareTag("Player") && target.Equals("Player"))
        {
            other.GetComponent<PlayerScript>().DealDamage(damage);
            Destroy(gameObject);
        }
    }
    public void SetTarget(string target)
    {
        this.target = target;
    }
}

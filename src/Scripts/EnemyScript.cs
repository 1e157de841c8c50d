/*
 * An enemy that is destroyed once its hit points fall to zero and, while a Player-tagged object
 * exists, fires bullets aimed at it on a cooldown, setting each spawned bullet's target, heading
 * and speed.
 */
using UnityEngine;
public class EnemyScript : MonoBehaviour
{
    [SerializeField]
    private int hp              = 5;
    [SerializeField]
    private float fireRate      = 0.8f;
    [SerializeField]
    private float bulletSpeed   = 5f;
    [SerializeField]
    private GameObject bullet;
    [SerializeField]
    private GameObject player;
    private float nextBullet;
    public void DealDamage(int damage)
    {
        hp -= damage;
    }
    private void Start()
    {
        // This replaces any player assigned in the inspector and gives null when no Player-tagged
        // object exists, which stops firing.
        player = GameObject.FindWithTag("Player");
    }
    void Update()
    {
        if(hp <= 0)
        {
            Destroy(gameObject);
        }
        // Unity's object check also turns false once the player has been destroyed.
        if (player && Time.time >= nextBullet)
        {
            nextBullet = Time.time + fireRate;
            GameObject tempBullet                           = Instantiate(bullet, transform.position, Quaternion.identity);
            tempBullet.GetComponent<DetectCollisions>()     .SetTarget("Player");
            MoveForward moveBulletComponent                 = tempBullet.GetComponent<MoveForward>();
            // The direction is normalized so the bullet moves at bulletSpeed whatever the distance
            // to the player.
            Vector2 bulletDirection                         = (player.transform.position - transform.position).normalized;
            moveBulletComponent                      .SetDirection(bulletDirection);
            moveBulletComponent                      .SetSpeed(bulletSpeed);
        }
    }
}

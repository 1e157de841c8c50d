/*
 * The player ship reads axis input to move, keeps the ship inside the screen rectangle inset by
 * its radius, fires bullets while Space is held, and is destroyed once damage brings hp to zero.
 */
using UnityEngine;
public class PlayerScript : MonoBehaviour
{
    [SerializeField]
    private float speed         = 7f;
    [SerializeField]
    private float fireRate      = 0.2f;
    [SerializeField]
    private GameObject bullet;
    private int hp                      = 2;
    private float nextBullet;
    private float horizontalInput;
    private float verticalInput;
    private readonly float screenLeft   = -7;
    private readonly float screenRight  = 7;
    private readonly float screenTop    = 5;
    private readonly float screenBottom = -5;
    private readonly float playerDiameter = 0.5f;
    private float playerRadius;
    void Update()
    {
        playerRadius = playerDiameter / 2;
        if(hp <= 0)
        {
            Destroy(gameObject);
        }
        horizontalInput         = Input.GetAxis("Horizontal");
        verticalInput           = Input.GetAxis("Vertical");
        Vector2 movement        = new Vector2(horizontalInput, verticalInput);
        // Normalizing only above length 1 keeps diagonals from being faster, so input (1,1)
        // becomes about (0.707, 0.707) while partial analog input stays as it is.
        if (movement.sqrMagnitude > 1)
        {
            movement            = movement.normalized;
        }
        transform.Translate(movement * speed * Time.deltaTime);
        Vector2 playerPosition  = transform.position;
        // Clamping after the move keeps the centre inset by the 0.25 radius, so x stays in [-6.75,
        // 6.75] and y in [-4.75, 4.75].
        playerPosition.x        = Mathf.Clamp(playerPosition.x,
                                              screenLeft + playerRadius,
                                              screenRight - playerRadius);
        playerPosition.y        = Mathf.Clamp(playerPosition.y,
                                              screenBottom + playerRadius,
                                              screenTop - playerRadius);
        transform.position      = playerPosition;
        if (Input.GetKey(KeyCode.Space) && Time.time >= nextBullet)
        {
            // With the default fireRate of 0.2, shots come at least 0.2 seconds apart.
            nextBullet = Time.time + fireRate;
            GameObject tempBullet = Instantiate(bullet, transform.position, Quaternion.identity);
            // Heading and speed come from the bullet prefab's MoveForward, whose direction
            // defaults to straight up.
            tempBullet.GetComponent<DetectCollisions>().SetTarget("Enemy");
        }
    }
    public void DealDamage(int damage)
    {
        hp -= damage;
    }
}

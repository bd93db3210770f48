/*
 * Drives a fired projectile: it keeps the sprite pointed along its travel and, on contact, hands
 * the turn to the other tank and awards points. Start finds both tanks and both barrels by object
 * name, so those objects must exist when the bullet spawns. On a Floor, Player1 or Player2 hit,
 * the active tank whose barrel has already fired gives the turn to the other tank, and that tank's
 * barrel gets CanShoot back. A tank hit also credits the opposing player on the scoreboard, and
 * every handled hit destroys the bullet.
 */
using UnityEngine;

public class Bullet : MonoBehaviour
{
    private Rigidbody2D rb;
    public TankMove player1;
    public TankMove player2;
    public Barrel barrel1;
    public Barrel barrel2;

    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
        player1 = GameObject.Find("spacetamk").GetComponent<TankMove>();
        player2 = GameObject.Find("aliebtamk").GetComponent<TankMove>();


        barrel1 = GameObject.Find("spacetamk_0").GetComponent<Barrel>();
        barrel2 = GameObject.Find("aliebtamk_0").GetComponent<Barrel>();
    }

    // Update is called once per frame
    void Update()
    {
        // The bullet rotates to follow its arc as its velocity changes each frame.
        float angle = Mathf.Atan2(rb.velocity.y, rb.velocity.x) * Mathf.Rad2Deg;
        transform.rotation = Quaternion.AngleAxis(angle, Vector3.forward);

    }

    void OnCollisionEnter2D(Collision2D collision)
    {


        if (collision.gameObject.CompareTag("Floor"))
        {
            //Change the player
            if (player1.ActivePlayer && !barrel1.CanShoot)
            {
                player1.ActivePlayer = false;
                player2.ActivePlayer = true;
                barrel2.CanShoot = true;
            }
            else if (player2.ActivePlayer && !barrel2.CanShoot)
            {
                player2.ActivePlayer = false;
                player1.ActivePlayer = true;
                barrel1.CanShoot = true;
            }

            Destroy(gameObject);
        }


        if (collision.gameObject.CompareTag("Player1"))
        {
            if (player1.ActivePlayer && !barrel1.CanShoot)
            {
                player1.ActivePlayer = false;
                player2.ActivePlayer = true;
                barrel2.CanShoot = true;
            }
            else if (player2.ActivePlayer && !barrel2.CanShoot)
            {
                player2.ActivePlayer = false;
                player1.ActivePlayer = true;
                barrel1.CanShoot = true;
            }

            // A hit on the Player1-tagged object scores for player two.
            GameObject.Find("scoreboard").GetComponent<Scores>().Player2Scored();
            Destroy(gameObject);

        }

        if (collision.gameObject.CompareTag("Player2"))
        {
            if (player1.ActivePlayer && !barrel1.CanShoot)
            {
                player1.ActivePlayer = false;
                player2.ActivePlayer = true;
                barrel2.CanShoot = true;
            }
            else if (player2.ActivePlayer && !barrel2.CanShoot)
            {
                player2.ActivePlayer = false;
                player1.ActivePlayer = true;
                barrel1.CanShoot = true;
            }

            // A hit on the Player2-tagged object scores for player one.
            GameObject.Find("scoreboard").GetComponent<Scores>().Player1Scored();
            Destroy(gameObject);

        }
    }
}

/*
 * Aims a barrel at the mouse cursor and fires a projectile whose speed grows with how long the
 * left button is held. While the linked tank's ActivePlayer is set, Update builds charge and fires
 * on release, and FixedUpdate turns the barrel toward the cursor. Shoot fires only while CanShoot
 * is true and then clears it, so the next shot waits until another script sets it again.
 */
using UnityEngine;

public class Barrel : MonoBehaviour
{
    public GameObject bullet;
    public TankMove isActive;
    public TankMove activeTank;
    public float launchForce;
    public Transform shotPoint;
    [SerializeField] public float gravity = 1f;
    private float launchmult;
    public bool CanShoot;
    

    // Start is called before the first frame update
    void Start()
    {
        launchmult = 0;
    }

    // Update is called once per frame
    void Update()
    {

        if (isActive.ActivePlayer)
            {


            if (Input.GetMouseButton(0))
            {
                // Charge rises by 0.5 per second, so two seconds of holding reaches 1.0, the cap
                // applied in Shoot.
                launchmult += Time.deltaTime * 0.5f;
            }

            if (Input.GetMouseButtonUp(0))
                {
                    Debug.Log(launchmult);
                    Shoot();

                }
            }

        Debug.Log(CanShoot);

        Debug.Log(this.gameObject);

    }

    void Shoot()
    {

        // When CanShoot is false nothing spawns and the charge is kept.
        if (CanShoot)
        {
            GameObject newBullet = Instantiate(bullet, shotPoint.position, shotPoint.rotation);

            Rigidbody2D rb = newBullet.GetComponent<Rigidbody2D>();
            // With launchForce 10, holding for 0.6 seconds gives charge 0.3 and speed 3. Holding
            // for more than 2 seconds gives the full speed of 10.
            rb.velocity = transform.right * launchForce * Mathf.Clamp(launchmult, 0, 1);

            launchmult = 0;

            CanShoot = false;

        }

    }

    void FixedUpdate()
    {
        if (isActive.ActivePlayer)
        {
            Vector3 dirWorldSpace = (Camera.main.ScreenToWorldPoint(Input.mousePosition) - transform.position).normalized;
            // Atan2 gives the angle from the +x axis in all four quadrants, which then becomes a z
            // rotation in degrees.
            float turretAngle = Mathf.Atan2(dirWorldSpace.y, dirWorldSpace.x) * Mathf.Rad2Deg;
            transform.rotation = Quaternion.Euler(0f, 0f, turretAngle);
        }
    }
}

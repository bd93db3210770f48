using UnityEngine;

public class TankMove : MonoBehaviour
{

    public bool ActivePlayer;
    private float moveSpeed = 2f;



    // Start is called before the first frame update
    void Start()
    {
        // Only the object with this name starts active, so it moves first. Bullet switches turns
        // afterwards.
        if (this.gameObject.name == "spacetamk")
        {
            ActivePlayer = true;
        }
    }

    // Update is called once per frame
    void Update()
    {

        if (ActivePlayer)
        {
            float hInput = Input.GetAxis("Horizontal");
            transform.Translate(new Vector3(hInput, 0, 0) * moveSpeed * Time.deltaTime);
        }
        

    }
}

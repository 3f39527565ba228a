using UnityEngine;

/// <summary>
/// Spins a hazard at 45 degrees per second and pushes it with a random force each frame.
/// </summary>
public class Rotator : MonoBehaviour
{
	private Rigidbody2D rb2d;
	
    // Start is called before the first frame update
    void Start()
    {
        rb2d = GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {
        transform.Rotate(new Vector3 (0, 0, 45) * Time.deltaTime);
		
		float moveHorizontal = Random.Range(-10.0f, 10.0f);
        float movevertical = Random.Range(-10.0f, 10.0f);

        Vector2 movement = new Vector2(moveHorizontal, movevertical);
		
        // The force is applied every rendered frame, so the drift depends on frame rate.
        rb2d.AddForce(movement);
    }
}

using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Player movement, the sixty-second countdown, hazard spawning every six seconds, and the win or
/// lose state shown in winText.
/// </summary>
public class PlayerController : MonoBehaviour
{
    private Rigidbody2D rb2d;
	
    public float speed;

	private float spawnTime;
	
	//delcare new timer
	private float timer = 60.0f;
    //reference the timertext
    public Text timerText;
    //for the win and lose message
    public Text winText;
    //reference the restart button
    public Button restartButton;
    //Reference the PickUp
    public GameObject prefab;
    Vector2 position;

    // Start is called before the first frame update
    void Start()
    {
        rb2d = GetComponent<Rigidbody2D>();
        timerText.text = "Timer: " + timer.ToString();
        winText.text = "";
        restartButton.gameObject.SetActive(false);
        speed = 12.0f;
    }

    void FixedUpdate()
    {
      //Get the horizontal and up and down axis
      float moveHorizontal = Input.GetAxis ("Horizontal");
      float movevertical = Input.GetAxis("Vertical");

      //start a new vector2 called movement
      Vector2 movement = new Vector2(moveHorizontal, movevertical);
      // Velocity is set directly each step, so the player stops as soon as input is released.
      rb2d.velocity = movement * speed;

      //game hasnt ended
      if (winText.text != "Game Over" && timer > 0)
	  {
		//countdown timer
		  timer -= Time.deltaTime;
		  spawnTime += Time.deltaTime;
		//timer text to timer
		timerText.text = "Timer: " + timer.ToString();
	  }
	  
	  //if the timer run out, win
	  if (timer <= 0)
	  {
		//stop the timer at zero
		 winText.text = "You Win!";
		 // Clamped to zero because the last deltaTime step can take the timer below it.
		 timer = 0f;
		 timerText.text = "Timer: " + timer.ToString();
		 restartButton.gameObject.SetActive(true);
	  }
	  
	  // spawnTime keeps rising until the game ends, so hazards stop appearing after a win or loss.
	  if(spawnTime >= 6)
	  {
		position = GameObject.Find("Player").transform.position;
        // Sign flips the player's quadrant, so a player at (3, -2) spawns a hazard at (-9, 9).
        // Sign(0) is 1, so zero maps to -9.
        position.x = Mathf.Sign(position.x)*-9.0f;
        position.y = Mathf.Sign(position.y)*-9.0f;
        Instantiate (prefab, position, Quaternion.identity);
        spawnTime = 0.0f;
	  }
    }
	
    void OnCollisionEnter2D(Collision2D other)
    {
        if (other.gameObject.CompareTag("PickUp"))
        {
          other.gameObject.SetActive (false);
          winText.text = "Game Over";
          restartButton.gameObject.SetActive(true);
        }	
    }

    public void OnRestartButtonPress()
    {
      SceneManager.LoadScene("SampleScene");
    }
}

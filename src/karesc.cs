/*
 * Drives a 2D player: horizontal input sets its velocity and flips the sprite, and Space jumps
 * once until the player touches a collider tagged zemin. Collisions with objects tagged deathzone,
 * leveldone or gamedone freeze time and show a screen or load a scene. The public button methods
 * are UI callbacks that pause, resume, start play or load scenes by build index. The jump flag,
 * the facing flag and the Rigidbody fetched in Start are shared between Update, FixedUpdate and
 * the collision handler.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class karesc : MonoBehaviour
{

    /// <summary>
    /// Cleared by a jump and set again only on contact with a zemin-tagged collider, so the player
    /// cannot jump again in midair.
    /// </summary>
    bool zipla = true;
    /// <summary>
    /// True while the sprite faces right; cevir toggles it together with the sign of the x scale.
    /// </summary>
    bool sagabak = true;
    public bool isPaused;
    AudioSource jumpsound;
    public AudioSource levelupsound;
 
    public bool isDead;
  
    Rigidbody2D rb;
 
    float horizontal;

    public float speed;
    public float jumpForce;

    public GameObject pausescreen;
    public GameObject levelupscreen;
    public GameObject deathscreen;
    public GameObject startscreen;

    Vector3 scale;



 void Update()
 {
        if (Input.GetKeyDown(KeyCode.Space) && zipla == true)
        {

            rb.AddForce(new Vector2(0, jumpForce));
            zipla = false;

            jumpsound = GetComponent<AudioSource>();

            jumpsound.Play();
        }
        
    }


    void Start()
    {
        rb = gameObject.GetComponent<Rigidbody2D>();
    }

  
    void FixedUpdate()
    {

        horizontal = Input.GetAxisRaw("Horizontal");

        // The vertical velocity is kept so gravity and jumps still act; an axis value of -1, 0 or
        // 1 moves the player left, stops it or moves it right.
        rb.velocity = new Vector3(horizontal * Time.deltaTime * speed, rb.velocity.y, 0);

        if (horizontal > 0 && sagabak == false)
        {
            cevir();
        }

        if (horizontal < 0 && sagabak == true)
        {
            cevir();
        }

        if (isPaused == false)
        {
            Time.timeScale = 1;
        }

        Time.timeScale = 1;
        Application.targetFrameRate = 60;

    }

 

    private void OnCollisionEnter2D(Collision2D collision)
    {


        if (collision.gameObject.tag == "zemin")
        {
            zipla = true;


        }

        if (collision.gameObject.tag == "deathzone")
        {
            deathscreen.SetActive(true);
            // At time scale 0, FixedUpdate stops running, so its reset of the time scale does not
            // undo this freeze.
            Time.timeScale = 0;
            isDead = true;
        }
        
        if (collision.gameObject.tag == "leveldone")
        {
            Time.timeScale = 0;
            levelupscreen.SetActive(true);
        levelupsound.Play();
        }

        if (collision.gameObject.tag == "gamedone")
        {
            Time.timeScale = 0;
            SceneManager.LoadScene(4);
            levelupsound.Play();
        }
    }

    /// <summary>
    /// Mirrors the sprite by negating its local x scale, so a scale of 2 becomes -2 and then
    /// returns to 2.
    /// </summary>
    void cevir()
    {
        sagabak = !sagabak;
        scale = gameObject.transform.localScale;
        scale.x = scale.x * -1;
        gameObject.transform.localScale = scale;
    }

    public void cikisbutton() {
        SceneManager.LoadScene(0);
    }


    public void pausebutton()
    {
        isPaused = true;
        Time.timeScale = 0;
        pausescreen.SetActive(true);
    }

    public void devambutton()
    {
        isPaused = false;
        Time.timeScale = 1;
        pausescreen.SetActive(false);
    }

    public void restartbutton()
    {
        SceneManager.LoadScene(1);
    }

   public void nextlevelbutton()
    {
        SceneManager.LoadScene(2);
    }

    public void oyunabaslabutton()
    {
        startscreen.SetActive(false);
        // Play stays frozen until this runs, because the menu sets the time scale to 0 when it
        // loads level 1.
        Time.timeScale = 1;
    }

    public void restartl2button()
    {
        SceneManager.LoadScene(2);
    }

    public void nextlevel2button()
    {
        SceneManager.LoadScene(3);
    }

    public void endingbutton()
    {
        SceneManager.LoadScene(4);
    }

}

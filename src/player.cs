/*
 * Moves a rolling player body with physics and handles falls. Held-button flags and the Horizontal
 * axis add torque each FixedUpdate, and a jump adds upward force only while grounded.
 * OnCollisionStay sets isGrounded and FixedUpdate clears it after use, so a jump needs contact
 * reported since the last step. Falling to maxfalldistance or below costs a life and moves the
 * player to checkpoint.reachedcheckpoint, and the lives text and distance slider refresh every
 * step.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class player : MonoBehaviour
{
public int currenthealth=2;
/// <summary>
/// Set by the first player to run Start; later ones leave it.
/// </summary>
public static player instance;
    public Text health;
public AudioSource loopsound;
public AudioSource gameoversound;
public GameObject gameover;
	public float jump = 10;
    public bool _rightButtonDown;
    public bool _leftButtonDown;
    public float rotationspeed = 300.0f;
	private Rigidbody rb;
	public bool isGrounded;
    public float maxfalldistance = -10;
	public bool isrestarting;
    public Slider Distanceslider;
    float Rotationspeed;
    bool rightbuttonpressed;
    float move;
    bool jumppressed;
    void Start ()
	{
if(instance==null)
            {
                instance = this;
            }
		rb = GetComponent<Rigidbody> ();
	}
	void OnCollisionStay(){
	    isGrounded = true;
	}
    // A key is down for one rendered frame only, which may run no physics step, so the press is
    // kept here until FixedUpdate takes it.
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Space))
        {
            jumppressed = true;
        }
    }
    void FixedUpdate()
    {
    if (_rightButtonDown)
            {
                move = rotationspeed;
                // Time.deltaTime here is the fixed step, so 300 times 0.02 s gives 6 units of
                // torque per step.
                move *= Time.deltaTime; 
rb.AddRelativeTorque (Vector3.back * move);
            }
    
    if (_leftButtonDown)
            {
               float moveSpeedDecrease = rotationspeed;
                moveSpeedDecrease *= Time.deltaTime;
             rb.AddRelativeTorque (Vector3.forward * moveSpeedDecrease);
            }
              
      
            float spin = Input.GetAxis("Horizontal") * rotationspeed;
            spin *= Time.deltaTime;
            rb.AddRelativeTorque (Vector3.back * spin);
            if (jumppressed)
            {
                // Cleared whether or not the jump happens, so a press made while airborne is
                // dropped.
                jumppressed = false;
                if (isGrounded)
                {
                    rb.AddForce (0, jump, 0,ForceMode.Impulse);
                }
            }
        
        isGrounded=false;
Distanceslider.value=transform.position.x;

 health.text= "LIVES - "+currenthealth;
if (transform.position.y <= maxfalldistance){
if (!isrestarting){
	Restartlevel ();
}
}
        }
public void Restartlevel()
{
isrestarting=true;
currenthealth--;
// Lives start at 2, so the third fall gives -1: the count is pinned at 0, the game-over sound,
// panel and ad run, and time stops.
if (currenthealth < 0){
    currenthealth=0;
    loopsound.Stop();
    gameoversound.Play();
    gameover.SetActive(true);
    unityads.instance.showunityads();
	Time.timeScale=0;
transform.position = checkpoint.reachedcheckpoint = new Vector3(-1.78f,1.23f,0.0f);
}
transform.position = checkpoint.reachedcheckpoint;
isrestarting=false;
}
public void jumpbtn(){
 if (isGrounded)
            {
                // VelocityChange ignores mass, unlike the Impulse used for the Space key.
                rb.AddForce (0, jump, 0,ForceMode.VelocityChange);
isGrounded=false;
            }
}
        public void OnRightButtonDown(bool down)
        {
            _rightButtonDown = down;
        }
        public void OnLeftButtonDown(bool down)
        {
            _leftButtonDown = down;
        }
}

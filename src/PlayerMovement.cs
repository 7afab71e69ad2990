/*
 * Drives the player on the planet. Update reads input, applies turning torque, toggles the side
 * effect objects and runs the jump and boost logic. FixedUpdate moves the body along its own axes.
 * canMove gates both, so other scripts can freeze the player. isJump and isLand are read by the
 * gravity and animation scripts, and ground collisions keep isLand current.
 */
using UnityEngine;

public class PlayerMovement : MonoBehaviour
{
    Rigidbody rb;

    Vector3 moveDirection;

    public float moveSpeed;
    public float torque;


    public float jumpForce;
    public bool isJump;
    public bool isLand;
    public float boost;

    public bool canMove;

    public GameObject effectLeft;
    public GameObject effectRight;

    

    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody>();
        canMove = true;
    }

    // Update is called once per frame
    void Update()
    {   

        if(canMove == true)
        {
        // GetAxisRaw gives -1, 0 or 1 per axis. Normalizing keeps a diagonal (1,0,1) at length 1
        // rather than about 1.41, so moving diagonally is not faster.
        moveDirection = new Vector3(Input.GetAxisRaw("Horizontal"), 0f, Input.GetAxisRaw("Vertical")).normalized;
        
        if (Input.GetKey(KeyCode.D))
        {
            // Multiplying by deltaTime over fixedDeltaTime scales the per-frame torque to the
            // share of a physics step that this frame covers.
            rb.AddTorque(transform.up * torque * Time.deltaTime / Time.fixedDeltaTime);
        }

        if (Input.GetKey(KeyCode.Q))
        {
            rb.AddTorque(transform.up * -torque * Time.deltaTime / Time.fixedDeltaTime);
        }   

        if(Input.GetKeyDown(KeyCode.A))
        {
            effectLeft.SetActive(true);
        }

        if(Input.GetKeyUp(KeyCode.A))
        {
            effectLeft.SetActive(false);
        }

        if(Input.GetKeyDown(KeyCode.E))
        {
            effectRight.SetActive(true);
        }
        
        if(Input.GetKeyUp(KeyCode.E))
        {
            effectRight.SetActive(false);
        }

        if (boost > 0)
        {
        if(Input.GetKeyDown("space"))
        {
        isJump = true;
        rb.AddForce(Vector3.up * jumpForce * 100);
        } 

        if(Input.GetKey("space"))
        {
        // Holding space uses 0.1 boost per second, so a full bar lasts about ten seconds.
        boost -= 0.1f * Time.deltaTime;

        RaycastHit hit;
        // The extra lift applies only within 3 units of something below the player and while boost
        // remains.
        if(Physics.Raycast(transform.position, transform.TransformDirection(Vector3.down), out hit, 3) && boost > 0f)
            {
                rb.AddForce(Vector3.up * jumpForce * 1.5f * Time.deltaTime / Time.fixedDeltaTime);
            }
        } 
        }
        else
        {
            isJump = false;
        }
        if(Input.GetKeyUp("space"))
        {
            isJump = false;
        }

        // Boost refills at 0.25 per second, only when the player is grounded and not jumping. From
        // 0 it takes about four seconds to reach 1.
        if(isJump == false && isLand == true && boost <= 1)
        {
            boost += 0.25f * Time.deltaTime;
        }
        }   
        
        
        
    }

    void FixedUpdate()
    {   
        if(canMove == true)
        {
        rb.MovePosition(GetComponent<Rigidbody>().position + transform.TransformDirection(moveDirection) * moveSpeed * Time.deltaTime);
        }
    }

    void  OnCollisionEnter (Collision collision) 
    {    

   
    if(collision.gameObject.tag == "Ground") 
      {
      isLand = true;
      }
    
    }//fin de OnCollisionEnter

     void  OnCollisionExit (Collision collision) 
    {    

   
    if(collision.gameObject.tag == "Ground") 
      {
      isLand = false;
      }
    }

}

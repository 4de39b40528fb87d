using UnityEngine;

public class IAMovement : MonoBehaviour
{
    public float minSpeed;
    public float maxSpeed;
    Rigidbody myRigidbody;
    float speed;
    // Start is called before the first frame update
    void Start()
    {
        myRigidbody = GetComponent<Rigidbody>();
        // Speed is drawn once per hazard; both bounds can be returned.
        speed = Random.Range(minSpeed,maxSpeed);
    }

    // Update is called once per frame
    void Update()
    {
        // Velocity is overwritten every frame, so collisions never change the course.
        myRigidbody.velocity = Vector3.forward * speed;
    }

    private void OnTriggerEnter(Collider other)
    {
        Debug.Log(other.tag);
        if(other.tag == "Obstacle"){
            Destroy(gameObject);
        }
    }
}

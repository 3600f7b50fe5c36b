using UnityEngine;
using System;

public class level_1_moving : MonoBehaviour
{
    public GameObject body;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// When the assigned body hits this object, the body is frozen and every wheel motor in the
    /// scene is stopped.
    /// </summary>
    void OnCollisionEnter2D(Collision2D coll){
	print("ds");
	if (coll.gameObject == body)
        {
		 (coll.gameObject).GetComponent<Rigidbody2D>().isKinematic = true;
		// Searches the whole scene, so wheel joints on unrelated objects are also stopped.
		var allmotors = UnityEngine.Object.FindObjectsOfType(typeof(WheelJoint2D)) as WheelJoint2D[];
		foreach(var motor in allmotors)
		{
			JointMotor2D tempMotor = motor.motor;
			// JointMotor2D is a struct, so the copy is changed and then assigned back; changing
			// motor.motor.motorSpeed directly would not compile.
			tempMotor.motorSpeed = 0;
			motor.motor = tempMotor;
		}
	}	
    }

}

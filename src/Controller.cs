/*
 * Each frame, this moves a CharacterController by the stored moveVelocity, in edit mode too
 * because of ExecuteInEditMode. It fetches the controller on the first frame where the reference
 * is missing. While airborne with usGravity set, y velocity drops by 10 per second each second.
 * SetVelocity overwrites chosen axes and leaves the rest alone.
 */
using UnityEngine;

//只实现基本功能的控制器
[ExecuteInEditMode]
public class Controller : MonoBehaviour {

    public CharacterController controller;
    public Vector3 moveVelocity;
    public bool usGravity = false;

    public enum VelocityType
    {
        None, X, Y, Z, All
    }

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        Check();
	}
    void Check()
    {
        if (!controller)
        {
            controller = GetComponent<CharacterController>();
        }

        UsGravity();
    }
    /// <summary>
    /// 是否使用重力
    /// </summary>
    public virtual void UsGravity()
    {

        if (controller == null)
        {
            return;
        }
        // When grounded, y is not reset, so downward speed built up in the air is still passed to
        // Move.
        if (controller.isGrounded)
        {
        }
        else
        {
            //使用重力的情况下下降
            if (usGravity)
            {
                moveVelocity.y -= 10 * Time.deltaTime;
            }
             
        }

        controller.Move(moveVelocity * Time.deltaTime);
    }
    /// <summary>
    /// Example: with moveVelocity (1,-5,2), SetVelocity((9,9,9), X) gives (9,-5,2), and None leaves
    /// it unchanged.
    /// </summary>
    public void SetVelocity(Vector3 StateVelocity, VelocityType StateType)
    {
        Vector3 newVelocity = moveVelocity;
        if (StateType == VelocityType.X || StateType == VelocityType.All)
        {
            newVelocity.x = StateVelocity.x;
        }
        if (StateType == VelocityType.Y || StateType == VelocityType.All)
        {
            newVelocity.y = StateVelocity.y;
        }
        if (StateType == VelocityType.Z || StateType == VelocityType.All)
        {
            newVelocity.z = StateVelocity.z;
        }

        moveVelocity = newVelocity;
    }
}

/*
 * Moves a floor object between the poses stored in objectState, driven by the Die and Harm events
 * of the linked PlayersProperty. Die-type props glide once to objectState[1] after Die. State-type
 * props step forward one pose per Harm call, or cycle through all poses when isExecute is set.
 * LeftDown-type props blend between objectState[0] and objectState[1] a little on every Harm call.
 * Die and Harm are passed on to sameFloorProp before this prop reacts, so linked props move
 * together. Each move reads and writes world or local transform values according to positionType.
 */
using UnityEngine;
using System.Collections;
/// <summary>
/// 地图中地板的特殊元素
/// </summary>
public class FloorProp : MonoBehaviour
{
    /// <summary>
    /// Gets every Die and Harm call first, so a chain of these references triggers in order.
    /// </summary>
    public FloorProp sameFloorProp;//和此脚本同步的脚本
    public Animation ani;
    public PlayersProperty playerProperty;//触发的玩家
    public FloorPropType floorPropType;//类型
    public PositionType positionType;//坐标类型
    public GameObject floorObject;//需要拓展的对象
    /// <summary>
    /// Die and LeftDown read entries 0 and 1, so those types need at least two entries. State uses
    /// every entry as a pose in sequence.
    /// </summary>
    public ObjectState[] objectState;// 对象的坐标信息
    /// <summary>
    /// Index of the pose the State type is at or heading to. GetState and SetState also use it.
    /// </summary>
    public int indext;//当前下标
    //变化坐标
    public bool isMove;
    public float speed;
    //塌陷坐标
    public float showCount;
    /// <summary>
    /// Blend factor for LeftDown. 0 is objectState[0] and 1 is objectState[1]. Lerp clamps it, so
    /// values outside 0..1 hold the end pose.
    /// </summary>
    public float harmIndext;
    public float rotationSpeed = 360;//旋转速度
    /// <summary>
    /// Set the first time LeftDown reaches its target. Nothing shown clears it, so ani plays once.
    /// </summary>
    protected bool isBroken;
    public bool isReverse;//是否可反转
    /// <summary>
    /// Distance and rotation gap from the LeftDown target, refreshed on each Harm call and used to
    /// decide the break animation and reversal.
    /// </summary>
    float toDistance;
    float toRotation;
    public bool isTry;
    public bool isExecute;
    public bool isRotation;
    /// <summary>
    /// Direction of LeftDown blending: true moves toward objectState[1], false back toward
    /// objectState[0].
    /// </summary>
    public bool isAdd = true;
    // Use this for initialization
    void Start()
    {
        // Subscribing here means playerProperty must be set before Start runs.
        playerProperty.DieEvent += Die; playerProperty.HarmEvent += Harm;
        switch (floorPropType)
        {
            case FloorPropType.State:
                {
                   // A State prop always starts at pose 0: -1 here is turned into 0 just below.
                   // Other types keep their inspector index unless it is -1.
                   indext = -1;
                }
                break;
            default:
                break;
        }
        if(indext == -1)
        {
            indext = 0;
        }
    }
    /// <summary>
    /// Coroutine that calls Harm(1) every 0.5 s, 1000 times (about 500 s). It is not started
    /// anywhere shown.
    /// </summary>
    IEnumerator StartTry()
    {
        for(int i = 0;i < 1000;i++)
        {
            yield return new WaitForSeconds(0.5f);
            Harm(1);
        }
    }
    void Update()
    {
        if (floorPropType == FloorPropType.Die)
        {
            if (isMove)
            {
                // Remaining offset to objectState[1], measured before this frame's step. The 0.1
                // snap test below uses this pre-step value.
                Vector3 to = objectState[1].position - (positionType == PositionType.Local ? floorObject.transform.localPosition : floorObject.transform.position);
                if (positionType == PositionType.Local)
                {
                    // Moves at speed units per second whatever the distance. The snap below stops
                    // it from overshooting back and forth.
                    floorObject.transform.localPosition += to.normalized * speed * Time.deltaTime;
                }
                else
                {
                    floorObject.transform.position += to.normalized * speed * Time.deltaTime;
                }
                if (to.magnitude < 0.1f)
                {
                    switch (positionType)
                    {
                        case PositionType.Public:
                            // Snaps exactly onto the target and clears isMove, so the prop rests
                            // until Die sets isMove again.
                            floorObject.transform.position = objectState[1].position;
                            break;
                        case PositionType.Local:
                            floorObject.transform.localPosition = objectState[1].position;
                            break;
                    }
                    isMove = false;
                }
            }
        }
        if (floorPropType == FloorPropType.State)
        {
            if (isMove)
            {
                switch (positionType)
                {
                    case PositionType.Public:
                        Vector3 to = objectState[indext].position - floorObject.transform.position;
                        // Rotation is handled as a four-component vector through ZGameClass. The
                        // gap is added back scaled by speed*deltaTime, so it closes in proportion
                        // to the remaining difference rather than at a fixed rate.
                        Vector4 rotation = objectState[indext].rotaiton - ZGameClass.QuaternionToVector4(floorObject.transform.rotation);

                        floorObject.transform.position += to.normalized * speed * Time.deltaTime;
                        floorObject.transform.rotation = ZGameClass.Vector4ToQuaternion(ZGameClass.QuaternionToVector4(floorObject.transform.rotation) + rotation * speed * Time.deltaTime);
                        // Only the position is snapped here. The rotation keeps whatever value the
                        // blending has reached.
                        if (to.magnitude < 0.1f)
                        {
                            floorObject.transform.position = objectState[indext].position;
                            isMove = false;
                        }
                        break;
                    case PositionType.Local:
                        to = objectState[indext].position - floorObject.transform.localPosition;
                        rotation = objectState[indext].rotaiton - ZGameClass.QuaternionToVector4(floorObject.transform.localRotation);

                        floorObject.transform.localPosition += to.normalized * speed * Time.deltaTime;
                        if (isRotation)
                        {
                            // Spins this component's own transform, not floorObject, around its
                            // forward axis at rotationSpeed degrees per second. It replaces the
                            // rotation blend while moving.
                            transform.Rotate(Vector3.forward, Time.deltaTime * rotationSpeed);
                        }
                        else
                        {
                            // Same rotation blend as the Public case, but at half the rate.
                            floorObject.transform.localRotation = ZGameClass.Vector4ToQuaternion(ZGameClass.QuaternionToVector4(floorObject.transform.localRotation) + rotation * speed * 0.5f * Time.deltaTime);
                        }
                        if (to.magnitude < 0.1f)
                        {
                            floorObject.transform.localPosition = objectState[indext].position;
                            if(isExecute)
                            {
                                // With isExecute the prop keeps moving through the poses in a
                                // loop. For example, with 3 poses it goes 2 → 3, wraps to 0, and
                                // continues.
                                indext++;
                                if(indext == objectState.Length)
                                {
                                    indext = 0;
                                }
                            }
                            else
                            {
                                isMove = false;
                            }
                        }
                        break;
                }
            }
        }
        if (isTry)
        {
            // While isTry is set, the prop gets one Harm per frame. This drives LeftDown blending
            // continuously.
            Harm(1);
        }
    }
    /// <summary>
    /// 生物死亡时触发
    /// </summary>
    public void Die()
    {
        if(sameFloorProp != null)
        {
            // Forwarded before the type check, so a linked prop reacts even when this one's type
            // ignores Die.
            sameFloorProp.Die();
        }
        if (floorPropType == FloorPropType.Die)
        {
            isMove = true;
        }
    }
    public void Harm(float State)
    {
        if(sameFloorProp != null)
        {
            sameFloorProp.Harm(State);
        }
        if(floorPropType == FloorPropType.LeftDown)
        {
            if (isAdd)
            {
                // Progress depends on how often Harm is called. About one second of per-frame
                // calls moves harmIndext by 1.0, a full blend.
                harmIndext += Time.deltaTime * 1;

            }
            else
            {
                harmIndext -= Time.deltaTime * 1;
                
            }
               switch (positionType)
                {
                    case PositionType.Public:
                        floorObject.transform.position = Vector3.Lerp(objectState[0].position, objectState[1].position, harmIndext);
                        floorObject.transform.rotation = Quaternion.Lerp(ZGameClass.Vector4ToQuaternion(objectState[0].rotaiton), ZGameClass.Vector4ToQuaternion(objectState[1].rotaiton), harmIndext);
                        floorObject.transform.localScale = Vector3.Lerp(objectState[0].scale, objectState[1].scale, harmIndext);
                        if (isAdd)
                        {
                            // Measures the gap to whichever end is the current target:
                            // objectState[1] while adding, objectState[0] while going back.
                            toDistance = (floorObject.transform.position - objectState[1].position).magnitude;
                            toRotation = (ZGameClass.QuaternionToVector4(floorObject.transform.rotation) - objectState[1].rotaiton).magnitude;
                        }
                        else
                        {
                            toDistance = (floorObject.transform.position - objectState[0].position).magnitude;
                             toRotation = (ZGameClass.QuaternionToVector4(floorObject.transform.rotation) - objectState[0].rotaiton).magnitude;
                        }
                        break;
                    case PositionType.Local:
                        floorObject.transform.localPosition = Vector3.Lerp(objectState[0].position, objectState[1].position, harmIndext);
                        floorObject.transform.localRotation = Quaternion.Lerp(ZGameClass.Vector4ToQuaternion(objectState[0].rotaiton), ZGameClass.Vector4ToQuaternion(objectState[1].rotaiton), harmIndext);
                        floorObject.transform.localScale = Vector3.Lerp(objectState[0].scale, objectState[1].scale, harmIndext);
                        if (isAdd)
                        {
                             toDistance = (floorObject.transform.localPosition - objectState[1].position).magnitude;
                             toRotation = (ZGameClass.QuaternionToVector4(floorObject.transform.localRotation) - objectState[1].rotaiton).magnitude;
                        }
                        else
                        {
                             toDistance = (floorObject.transform.localPosition - objectState[0].position).magnitude;
                             toRotation = (ZGameClass.QuaternionToVector4(floorObject.transform.localRotation) - objectState[0].rotaiton).magnitude;
                        }
                        break;
                }
                // Plays the break animation the first time the position gets within 0.1 of the
                // target. Rotation is not checked here.
                if(toDistance < 0.1f && !isBroken)
                {
                    isBroken = true;
                    if(ani != null)
                    {
                        ani.Play();
                    }
                }
                // Reversal also needs the rotation within 0.01, and only happens when isReverse is
                // set. The next Harm calls then blend the other way.
                if (toDistance < 0.1f && toRotation < 0.01f && isReverse)
                {
                    isAdd = !isAdd;
                }
        }
        if (floorPropType == FloorPropType.State)
        {
            // Each Harm starts one step to the next pose, only when idle and not already at the
            // last one. For example, with 3 poses, index 0 → 1, then 1 → 2, then further calls do
            // nothing.
            if(!isMove && indext < objectState.Length - 1)
            {
                isMove = true;
                indext++;
            }
        }

    }
    /// <summary>
    /// Editor command that stores floorObject's current transform into objectState[indext], as
    /// world or local values depending on positionType. Scale is always local.
    /// </summary>
    [ContextMenu("GetState")]
    public void GetState()
    {
        switch(positionType)
        {
            case PositionType.Public:
                objectState[indext].position = floorObject.transform.position;
                objectState[indext].rotaiton = ZGameClass.QuaternionToVector4(floorObject.transform.rotation);
                objectState[indext].scale = floorObject.transform.localScale;
                break;
            case PositionType.Local:
                objectState[indext].position = floorObject.transform.localPosition;
                objectState[indext].rotaiton = ZGameClass.QuaternionToVector4(floorObject.transform.localRotation);
                objectState[indext].scale = floorObject.transform.localScale;
                break;
        }
    }
    /// <summary>
    /// Editor command, the reverse of GetState: applies objectState[indext] to floorObject.
    /// </summary>
    [ContextMenu("SetState")]
    public void SetState()
    {
        switch (positionType)
        {
            case PositionType.Public:
                floorObject.transform.position = objectState[indext].position;
                floorObject.transform.rotation = ZGameClass.Vector4ToQuaternion(objectState[indext].rotaiton);
                floorObject.transform.localScale = objectState[indext].scale;
                break;
            case PositionType.Local:
                floorObject.transform.localPosition = objectState[indext].position;
                floorObject.transform.localRotation = ZGameClass.Vector4ToQuaternion(objectState[indext].rotaiton);
                floorObject.transform.localScale = objectState[indext].scale;
                break;
               
        }
    }
}

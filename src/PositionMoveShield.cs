/*
 * A shield unit whose shield model grows smoothly to ferverSize times its starting scale while the
 * controller is in ferver mode, and shrinks back afterwards. Its critical attack runs the base
 * critical attack and then a normal one.
 */
using UnityEngine;

public class PositionMoveShield : PositionMove {

    public GameObject shieldShow;
    public Vector3 shieldStartSize;
    public float ferverSize;
    
    // Use this for initialization
    void Awake () {
		base.Awake();
    }
    void Start () {
        // The starting scale is stored once, so it must be the normal size at Start.
        shieldStartSize = shieldShow.transform.localScale;
    }
    
    // Update is called once per frame
    void Update () {
        base.Update();
        CheckShield();
    }
    
    public void CheckShield(){
        Vector3 nowSize = new Vector3();
        if(playerControl.isFerver){
            nowSize = shieldStartSize * ferverSize;
        }else{
            nowSize = shieldStartSize;
        }
        // Lerp with factor deltaTime approaches the target gradually rather than at a fixed rate.
        shieldShow.transform.localScale = Vector3.Lerp(shieldShow.transform.localScale,nowSize,Time.deltaTime * 1f);
    }
    public override void ToCritAttack(){
        base.ToCritAttack();
        ToAttack();

    }

}

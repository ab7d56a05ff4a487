/*
 * Draws an editor-only grid over a square area. It first places four corner points at range from
 * this object's local position. It then draws count columns and count rows of markers, with
 * diagonal lines that link the top edge, the sides and the bottom. Nothing runs in play, and the
 * drawing is skipped while the component is disabled.
 */
using UnityEngine;

public class ShowBox : MonoBehaviour {

	public float range;//区域范围
	public float pointRange;
	public int count;
	public Vector3[] point=new Vector3[4];//四个角的随机点

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

	}

	//算法
	void OnDrawGizmos()
	{
		if(enabled==false)
			return;

		//计算4个点
		Vector3 left=this.transform.TransformDirection(Vector3.left);
		// Only the x of the left direction and the y of the up direction are used. With no
		// rotation, point[0] is the top-left corner, range to the left and range up.
		Vector3 up=this.transform.TransformDirection(Vector3.up);
		point[0]=this.transform.localPosition+new Vector3((left.normalized*range).x,(up.normalized*range).y,0);
		point[1]=this.transform.localPosition+new Vector3(-(left.normalized*range).x,(up.normalized*range).y,0);
		point[2]=this.transform.localPosition+new Vector3(-(left.normalized*range).x,-(up.normalized*range).y,0);
		point[3]=this.transform.localPosition+new Vector3((left.normalized*range).x,-(up.normalized*range).y,0);
		for(int i=0;i<point.Length;i++)
		{
			Gizmos.DrawWireSphere(point[i],pointRange);
		}
		//竖分割
		//水平分割
		Gizmos.color=Color.yellow;
		// Columns are 2·range/count apart, and rows are (sDis/2)/tan 30° · 2 apart. With range 5
		// and count 5, sDis is 2 and yDis is about 3.46.
		float sDis=range*2/count;
		float yDis=(sDis*0.5f)/Mathf.Tan(30*Mathf.Deg2Rad)*2;
		for(int i=0;i<count;i++)
		{
			// heng is the centre of column i along the top edge, and shu is the centre of row j
			// down the left side. Both are offsets from point[0].
			float heng=(i+0.5f)*sDis;
			for(int j=0;j<count;j++)
			{
				float shu=(j+0.5f)*yDis;
				Gizmos.DrawWireSphere(point[0]-new Vector3(0,shu,0),pointRange);
				// j equals i once and count-1-i once per column, so each column gets exactly one
				// pair of lines from each branch.
				if(i==j)
				{
					Gizmos.DrawLine(point[0]+new Vector3(heng,0,0),point[0]-new Vector3(0,shu,0));
					Gizmos.DrawLine(point[0]+new Vector3(heng,-yDis*count,0),point[0]+new Vector3(range*2,-shu,0));

				}

				if(count-1-i==j)
				{
					Gizmos.DrawLine(point[0]+new Vector3(heng,0,0),point[0]+new Vector3(range*2,-shu,0));
					Gizmos.DrawLine(point[0]+new Vector3(heng,-yDis*count,0),point[0]-new Vector3(0,shu,0));
				}
				Gizmos.DrawLine(point[0]-new Vector3(0,shu,0),point[0]+new Vector3(range*2,-shu,0));
			}
			
			Gizmos.DrawWireSphere(point[0]+new Vector3(heng,0,0),pointRange);
		}
	}
}

/*
 * Base behaviour with an overridable Default method that does nothing by default.
 */
using UnityEngine;

public class ZMonoBehaviour : MonoBehaviour {

	public virtual void Default(){}
}

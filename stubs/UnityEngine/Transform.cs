// Stand-in for Unity's engine (not Unity): Transform, a local position/rotation/scale under an optional parent.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		internal Vector3 lp;
		internal Quaternion lr = Quaternion.identity;
		internal Vector3 ls = new Vector3(1f, 1f, 1f);
		internal Transform parentT;
		internal List<Transform> children = new List<Transform>();

		public Vector3 localPosition { get { return lp; } set { lp = value; } }
		public Quaternion localRotation { get { return lr; } set { lr = Quaternion.Normalize(value); } }
		public Vector3 localScale { get { return ls; } set { ls = value; } }

		public Vector3 position
		{
			get { return parentT == null ? lp : parentT.TransformPoint(lp); }
			set { lp = parentT == null ? value : parentT.InverseTransformPoint(value); }
		}

		public Quaternion rotation
		{
			get { return parentT == null ? lr : parentT.rotation * lr; }
			set { lr = parentT == null ? Quaternion.Normalize(value) : Quaternion.Normalize(Quaternion.Inverse(parentT.rotation) * Quaternion.Normalize(value)); }
		}

		/// <summary>
		/// Multiplies scales axis by axis and ignores any rotation between parent and child, so
		/// under a rotated, non-uniformly scaled parent this can differ from Unity's lossyScale,
		/// which comes from the world matrix.
		/// </summary>
		internal Vector3 lossyScale { get { return parentT == null ? ls : Vector3.Scale(parentT.lossyScale, ls); } }

		public Transform parent
		{
			get { return parentT; }
			set
			{
				if (ReferenceEquals(value, parentT)) return;
				Vector3 wp = position;
				Quaternion wr = rotation;
				Vector3 ws = lossyScale;
				Engine.ChangeActive(go, () =>
				{
					if (parentT != null) parentT.children.Remove(this);
					parentT = value;
					if (value != null) value.children.Add(this);
				});
				position = wp;
				rotation = wr;
				ls = value == null ? ws : VectorUtil.Div(ws, value.lossyScale);
				if (value != null && value.go.asset) Engine.MarkAsset(go);
			}
		}

		public Vector3 forward { get { return rotation * Vector3.forward; } set { rotation = VectorUtil.LookRotation(value); } }

		internal Vector3 TransformPoint(Vector3 p)
		{
			Vector3 r = lp + lr * Vector3.Scale(ls, p);
			return parentT == null ? r : parentT.TransformPoint(r);
		}

		internal Vector3 InverseTransformPoint(Vector3 w)
		{
			Vector3 p = parentT == null ? w : parentT.InverseTransformPoint(w);
			return VectorUtil.Div(Quaternion.Inverse(lr) * (p - lp), ls);
		}

		public Vector3 TransformDirection(Vector3 direction) { return rotation * direction; }

		public void Rotate(Vector3 axis, float angle) { localRotation = lr * Quaternion.AngleAxis(angle, axis); }

		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			Quaternion q = Quaternion.AngleAxis(angle, axis);
			position = point + q * (position - point);
			rotation = q * rotation;
		}

		// Unity 4's deprecated form: the angle is in radians, about a local axis.
		public void RotateAroundLocal(Vector3 axis, float angle) { localRotation = lr * Quaternion.AngleAxis(angle * Mathf.Rad2Deg, axis); }

		public void Translate(Vector3 translation, Space relativeTo)
		{
			position = position + (relativeTo == Space.World ? translation : TransformDirection(translation));
		}
	}

	public enum Space { World = 0, Self = 1 }

	internal static class VectorUtil
	{
		internal static Vector3 Div(Vector3 a, Vector3 b)
		{
			return new Vector3(b.x == 0f ? 0f : a.x / b.x, b.y == 0f ? 0f : a.y / b.y, b.z == 0f ? 0f : a.z / b.z);
		}
		// The rotation that turns +z to `forward` with +y kept up (Unity's LookRotation).
		internal static Quaternion LookRotation(Vector3 forward)
		{
			Vector3 z = forward.normalized;
			if (z.sqrMagnitude == 0f) return Quaternion.identity;
			Vector3 x = Vector3.Cross(Vector3.up, z);
			if (x.sqrMagnitude < 1e-12f) x = Vector3.Cross(new Vector3(0f, 0f, z.y > 0f ? -1f : 1f), z);
			x = x.normalized;
			Vector3 y = Vector3.Cross(z, x);
			float tr = x.x + y.y + z.z;
			Quaternion q;
			if (tr > 0f) { float s = (float)Math.Sqrt(tr + 1f) * 2f; q = new Quaternion((y.z - z.y) / s, (z.x - x.z) / s, (x.y - y.x) / s, 0.25f * s); }
			else if (x.x > y.y && x.x > z.z) { float s = (float)Math.Sqrt(1f + x.x - y.y - z.z) * 2f; q = new Quaternion(0.25f * s, (y.x + x.y) / s, (z.x + x.z) / s, (y.z - z.y) / s); }
			else if (y.y > z.z) { float s = (float)Math.Sqrt(1f + y.y - x.x - z.z) * 2f; q = new Quaternion((y.x + x.y) / s, 0.25f * s, (z.y + y.z) / s, (z.x - x.z) / s); }
			else { float s = (float)Math.Sqrt(1f + z.z - x.x - y.y) * 2f; q = new Quaternion((z.x + x.z) / s, (z.y + y.z) / s, 0.25f * s, (x.y - y.x) / s); }
			return Quaternion.Normalize(q);
		}
		internal static Vector3 Abs(Vector3 a) { return new Vector3(Math.Abs(a.x), Math.Abs(a.y), Math.Abs(a.z)); }
		internal static float Get(Vector3 v, int i) { return i == 0 ? v.x : (i == 1 ? v.y : v.z); }
		internal static Vector3 Set(Vector3 v, int i, float f) { if (i == 0) v.x = f; else if (i == 1) v.y = f; else v.z = f; return v; }
	}
}

/*
 * Shrinks a life bar each time Less is called, by a step sized for the criminal vehicle's total
 * life, which is read from the grandparent after a one-second delay.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class CriminalLifeFill : MonoBehaviour {
	public int life;
	public CriminalLifeFill () {
		life = 21;
	}

	/// <summary>
	/// Until this wait ends, life stays 21, which matches no branch in Less, so early calls change
	/// nothing.
	/// </summary>
	public virtual IEnumerator Start () {
		yield return  new WaitForSeconds(1);
		life = ((CriminalVehicle)this.transform.parent.parent.GetComponent(typeof(CriminalVehicle))).life;
	}

	/// <summary>
	/// Life times step is 32 in every branch (31.8 for 30), so the step gets smaller as life gets
	/// larger. Other life values do nothing, and shrinking stops once x is 1 or less.
	/// </summary>
	public virtual void Less (  ) {
		if (life == 10 ) {
			if (!( this.transform.localScale.x <= 1 )) {
			Vector3 scale = this.transform.localScale;
			scale.x = this.transform.localScale.x-3.2f;
			this.transform.localScale = scale;
			}
		}
		if (life == 20 ) {
			if (!( this.transform.localScale.x <= 1 )) {
			Vector3 scale = this.transform.localScale;
			scale.x = this.transform.localScale.x-1.6f;
			this.transform.localScale = scale;
			}
		}
		if (life == 30 ) {
			if (!( this.transform.localScale.x <= 1 )) {
			Vector3 scale = this.transform.localScale;
			scale.x = this.transform.localScale.x-1.06f;
			this.transform.localScale = scale;
			}
		}
		if (life == 40 ) {
			if (!( this.transform.localScale.x <= 1 )) {
			Vector3 scale = this.transform.localScale;
			scale.x = this.transform.localScale.x-0.8f;
			this.transform.localScale = scale;
			}
		}
		if (life == 80 ) {
			if (!( this.transform.localScale.x <= 1 )) {
			Vector3 scale = this.transform.localScale;
			scale.x = this.transform.localScale.x-0.4f;
			this.transform.localScale = scale;
			}
		}
	}
	
	public virtual void Main () {
	}
}

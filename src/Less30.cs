/*
 * One second after Start, destroys the parent object, taking this child with it.
 */
using System;
using UnityEngine;

[Serializable]
public class Less30 : MonoBehaviour
{
    public virtual void Main()
    {
    }

    public virtual System.Collections.IEnumerator Start()
    {
        yield return new WaitForSeconds(1f);
        Destroy(this.transform.parent.gameObject);
    }
}

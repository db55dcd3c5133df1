/*
 * Removes this object from the scene two seconds after its Start runs.
 */
using System;
using UnityEngine;

[Serializable]
public class Hit : MonoBehaviour
{
    public virtual void Main()
    {
    }

    public virtual System.Collections.IEnumerator Start()
    {
        yield return new WaitForSeconds(2f);
        Destroy(this.gameObject);
    }
}

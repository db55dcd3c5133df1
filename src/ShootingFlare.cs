/*
 * Destroys this flare 0.02 seconds after Start, so it appears only as a brief flash.
 */
using System;
using UnityEngine;

[Serializable]
public class ShootingFlare : MonoBehaviour
{
    public virtual void Main()
    {
    }

    public virtual System.Collections.IEnumerator Start()
    {
        yield return new WaitForSeconds(0.02f);
        Destroy(this.gameObject);
    }

    public virtual void Update()
    {
    }
}

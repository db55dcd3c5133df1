/*
 * Moves this bullet backward along its local z axis at 20 units per second and destroys it after
 * one second, about 20 units of travel.
 */
using System;
using UnityEngine;

[Serializable]
public class BullettrailCriminal : MonoBehaviour
{
    private int speed;

    public BullettrailCriminal()
    {
        this.speed = 80;
    }

    public virtual void Main()
    {
    }

    public virtual System.Collections.IEnumerator Start()
    {
        yield return new WaitForSeconds(1f);
        Destroy(this.gameObject);
    }

    public virtual void Update()
    {
        this.transform.Translate(new Vector3(0f, 0f, -20f * Time.deltaTime));
    }
}

/*
 * Moves this bullet forward along local z at 40 units per second and destroys it after one second,
 * about 40 units of travel.
 */
using System;
using UnityEngine;

[Serializable]
public class Bullettrail : MonoBehaviour
{
    private int speed;

    public Bullettrail()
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
        this.transform.Translate(new Vector3(0f, 0f, 40f * Time.deltaTime));
    }
}

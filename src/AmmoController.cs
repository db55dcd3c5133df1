/*
 * Shows the shared BulletEmitter.ammo count in this object's GUIText, refreshed every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class AmmoController : MonoBehaviour
{
    public virtual void Main()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        this.guiText.text = BulletEmitter.ammo.ToString();
    }
}

/*
 * Hides or shows this object's renderer through WeaponDisable and WeaponEnable, leaving the object
 * itself active.
 */
using System;
using UnityEngine;

[Serializable]
public class WeaponShow : MonoBehaviour
{
    public virtual void Main()
    {
    }

    public virtual void WeaponDisable()
    {
        this.renderer.enabled = false;
    }

    public virtual void WeaponEnable()
    {
        this.renderer.enabled = true;
    }
}

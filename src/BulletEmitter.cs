/*
 * Fires bullets from one ammo count shared through static fields. Update advances a timer, spawns
 * a bullet and a muzzle flare whenever the current weapon's interval passes, and starts the
 * Reloading coroutine at zero ammo. CanShoot and CantShoot gate firing, and WeaponUpdate loads the
 * interval and magazine size for Controller.weapon.
 */
using System;
using UnityEngine;

[Serializable]
public class BulletEmitter : MonoBehaviour
{
    public GameObject bullet1;
    public GameObject[] bulletFlare;
    public int ammoWeapon01;
    public int ammoWeapon02;
    public int ammoWeapon03;
    private float shootingTime;
    public float shootingTimeWeapon01;
    public float shootingTimeWeapon02;
    public float shootingTimeWeapon03;
    [NonSerialized]
    public static bool reloading;
    public AudioClip reloadSound;
    private bool canShoot;
    private float time;
    private float reloadTime;
    public GameObject policeOfficer;
    [NonSerialized]
    public static int ammo = 30;

    public BulletEmitter()
    {
        this.ammoWeapon01 = 30;
        this.ammoWeapon02 = 30;
        this.ammoWeapon03 = 30;
        this.shootingTime = 6f;
        this.shootingTimeWeapon01 = 6f;
        this.shootingTimeWeapon02 = 6f;
        this.shootingTimeWeapon03 = 6f;
        // Starting above shootingTime lets the first shot fire at once rather than after a full
        // interval.
        this.time = 28f;
        this.reloadTime = 30f;
    }

    public virtual void CanShoot()
    {
        this.canShoot = true;
    }

    public virtual void CantShoot()
    {
        this.canShoot = false;
    }

    public virtual System.Collections.IEnumerator Reloading()
    {
        this.policeOfficer.SendMessage("Idle", SendMessageOptions.DontRequireReceiver);
        // Set before the first yield, so Update won't start a second reload on the next frame.
        reloading = true;
        ammo = 0;
        audio.PlayOneShot(reloadSound);
        yield return new WaitForSeconds(1f);
        // Reset so the first shot after a reload waits one full interval.
        this.time = 0f;
        // If Controller.weapon is not 1, 2 or 3, ammo stays zero here, so Update starts another
        // reload.
        if (Controller.weapon == 1)
        {
            ammo = this.ammoWeapon01;
        }
        if (Controller.weapon == 2)
        {
            ammo = this.ammoWeapon02;
        }
        if (Controller.weapon == 3)
        {
            ammo = this.ammoWeapon03;
        }
        reloading = false;
    }

    public virtual void Main()
    {
    }

    public virtual void Start()
    {
        this.policeOfficer = GameObject.Find("PoliceOfficer");
    }

    public virtual void Update()
    {
        if (this.canShoot && !reloading)
        {
            // The timer advances 30 units per second, so with shootingTime 6 a shot fires about
            // every 0.2 s.
            this.time += 30f * Time.deltaTime;
            if ((ammo > 0) && !(this.time <= this.shootingTime))
            {
                ammo--;
                GameObject bullet = (GameObject) UnityEngine.Object.Instantiate(this.bullet1);

                bullet.transform.position = this.transform.position;

                bullet.transform.rotation = this.transform.rotation;

                // Random.Range with ints excludes its maximum, so bulletFlare needs at least three
                // entries (indexes 0 to 2).
                GameObject flare = (GameObject) UnityEngine.Object.Instantiate(this.bulletFlare[UnityEngine.Random.Range(0, 3)]);
                flare.transform.parent = this.transform;

                flare.transform.position = this.transform.position;

                // Zeroing only the local yaw aligns the flare with the emitter's heading.
                Vector3 flareRotation = flare.transform.localEulerAngles;
                flareRotation.y = 0f;
                flare.transform.localEulerAngles = flareRotation;
                this.time = 0f;
            }
            if (ammo == 0)
            {
                this.StartCoroutine(this.Reloading());
            }
        }
    }

    public virtual void WeaponUpdate()
    {
        if (Controller.weapon == 1)
        {
            this.shootingTime = this.shootingTimeWeapon01;
            ammo = this.ammoWeapon01;
            this.policeOfficer.SendMessage("WeaponUpdate", SendMessageOptions.DontRequireReceiver);
        }
        if (Controller.weapon == 2)
        {
            this.shootingTime = this.shootingTimeWeapon02;
            ammo = this.ammoWeapon02;
            this.policeOfficer.SendMessage("WeaponUpdate", SendMessageOptions.DontRequireReceiver);
        }
        if (Controller.weapon == 3)
        {
            this.shootingTime = this.shootingTimeWeapon03;
            ammo = this.ammoWeapon03;
            this.policeOfficer.SendMessage("WeaponUpdate", SendMessageOptions.DontRequireReceiver);
        }
    }
}

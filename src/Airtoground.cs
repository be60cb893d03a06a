using System;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// Homing missile that picks an aircraft by tag each frame, steers toward it and explodes within
/// 10.1 units.
/// </summary>
public class Airtoground : MonoBehaviour
{
    public GameObject mig29;
    public GameObject f15;
    public GameObject f16;
    public GameObject f18;
    public GameObject u2;
    public GameObject target;
    public GameObject exp;
    public GameObject explosionPrefab;
    public GameObject mig31;
    public Transform xss;

    private int targetRadar = 1; //initialized at mig29

    // Use this for initialization
    private void Start()
    {
        // A tag with no live object when Start runs leaves its field null; the rest are still set.
        mig29 = GameObject.FindWithTag("MIG29C");
        mig31 = GameObject.FindWithTag("MIG31C");
        f15 = GameObject.FindWithTag("F15C");
        f16 = GameObject.FindWithTag("F16C");
        f18 = GameObject.FindWithTag("F18C");
        u2 = GameObject.FindWithTag("U2");
        xss = GetComponent<Transform>();
    }

    private void Update()
    {
        // 0 means no aircraft is within 120.1 units, which sends the switch to the far-target
        // fallback.
        targetRadar = RadarGuidance();
        switch (targetRadar)
        {
            case 1:
                target = mig29;
                break;
            case 2:
                target = f16;
                break;
            case 3:
                target = u2;
                break;
            case 4:
                target = f18;
                break;
            case 5:
                target = mig31;
                break;
            case 6:
                target = f15;
                break;
            // Takes aircraft farther than 1500.1 units. Later lines override earlier ones, so u2
            // wins if several qualify. If none qualify, target keeps its previous value.
            default:
                if (Alived(mig29) && Distanc2d(mig29)) target = mig29;
                if (Alived(mig31) && Distanc2d(mig31)) target = mig31;
                if (Alived(f15) && Distanc2d(f15)) target = f15;
                if (Alived(f16) && Distanc2d(f16)) target = f16;
                if (Alived(f18) && Distanc2d(f18)) target = f18;
                if (Alived(u2) && Distanc2d(u2)) target = u2;
                break;
        }

        // Rotate missile towards target
        if (target != null && isAlive() && target.activeSelf)
        {
            // Turning starts only within 1030.1 units. Slerp at 2.1 × deltaTime covers about 3.5%
            // of the remaining angle per frame at 60 fps.
            Quaternion rotation = Quaternion.LookRotation(target.transform.position - this.transform.position, Vector3.up);
            transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * 2.1f);
        }

        transform.LookAt(xss);
        // 70.1 units per second along the current facing, whether or not a target is set.
        transform.Translate(Vector3.forward * 70.1f * Time.deltaTime);
        // Alived runs first so that target is non-null before its transform is read.
        if (Alived(target) && target.activeSelf && Vector3.Distance(transform.position, target.transform.position) < 10.1f)
        {
            exp = Instantiate(explosionPrefab, transform.position, Quaternion.identity) as GameObject;
            // The explosion is spawned before Destroyd runs, so Destroyd can schedule its removal.
            if (target.Equals(mig29))
                Destroyd(mig29);
            if (target.Equals(mig31))
                Destroyd(mig31);
            if (target.Equals(f15))
                Destroyd(f15);
            if (target.Equals(f16))
                Destroyd(f16);
            if (target.Equals(f18))
                Destroyd(f18);
            if (target.Equals(u2))
                Destroyd(u2);
            Destroy(gameObject);
        }
    }

    /// <summary>
    /// Removes the hit aircraft; the explosion stored in exp lives for 5 seconds.
    /// </summary>
    private void Destroyd(GameObject destroyed)
    {
        Destroy(destroyed.rigidbody);
        Destroy(destroyed.renderer);
        Destroy(destroyed.gameObject);
        Destroy(exp, 5);
    }

    private bool isAlive()
    {
        var checkAlive = false;
        // Reads target.transform, so callers must check target for null first.
        if (Vector3.Distance(transform.position, target.transform.position) < 1030.1f)
        {
            checkAlive = true;
        }
        else
        {
            checkAlive = false;
        }
        return checkAlive;
    }

    private bool Alived(GameObject game)
    {
        var checkAlive = false;
        if (game != null && game.activeSelf)
        {
            checkAlive = true;
        }
        else
        {
            checkAlive = false;
        }
        return checkAlive;
    }

    private bool Distanc2d(GameObject gamed)
    {
        var checkDist = false;
        if (Vector3.Distance(transform.position, gamed.transform.position) > 1500.1)
        {
            checkDist = true;
        }
        else
        {
            checkDist = false;
        }
        return checkDist;
    }

    private bool Distancd(GameObject gamed)
    {
        var checkDist = false;
        if (Vector3.Distance(transform.position, gamed.transform.position) < 120.1f)
        {
            checkDist = true;
        }
        else
        {
            checkDist = false;
        }
        return checkDist;
    }

    /// <summary>
    /// Later checks override earlier ones, giving the priority f15, f18, u2, f16, mig29, mig31. For
    /// example, f16 and u2 both in range returns 3.
    /// </summary>
    private int RadarGuidance()
    {
        var targetRadar1 = 0;
        if (Alived(mig31) && Distancd(mig31)) targetRadar1 = 5;
        if (Alived(mig29) && Distancd(mig29)) targetRadar1 = 1;
        if (Alived(f16) && Distancd(f16)) targetRadar1 = 2;
        if (Alived(u2) && Distancd(u2)) targetRadar1 = 3;
        if (Alived(f18) && Distancd(f18)) targetRadar1 = 4;
        if (Alived(f15) && Distancd(f15)) targetRadar1 = 6;
        return targetRadar1;
    }
}

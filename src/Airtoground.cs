/*
 * Steers a homing missile at one of six aircraft and destroys both on contact. Start fills the
 * aircraft fields by tag lookup. Each frame RadarGuidance returns a code for an aircraft inside
 * close range, and Update maps that code to target; with no code it falls back to a live aircraft
 * beyond long range. The missile turns toward target only while inside turn range, then moves
 * forward. Within 10.1 units it spawns an explosion, passes the struck aircraft to DestroyAircraft
 * and removes itself.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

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

    /// <summary>
    /// Overwritten by RadarGuidance at the start of every Update before it is read, so this start
    /// value never selects anything.
    /// </summary>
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
        // Codes 1 to 6 match the numbers RadarGuidance assigns, and 0 means no aircraft is near
        // and falls to the default branch.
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
            default:
                // Later checks overwrite earlier ones, so among live aircraft beyond 1500.1 units
                // u2 wins, then f18, f16, f15, mig31, mig29. If none qualifies, target keeps last
                // frame's value.
                if (IsAlive(mig29) && IsFar(mig29)) target = mig29;
                if (IsAlive(mig31) && IsFar(mig31)) target = mig31;
                if (IsAlive(f15) && IsFar(f15)) target = f15;
                if (IsAlive(f16) && IsFar(f16)) target = f16;
                if (IsAlive(f18) && IsFar(f18)) target = f18;
                if (IsAlive(u2) && IsFar(u2)) target = u2;
                break;
        }

        // Rotate missile towards target
        if (target != null && InTurnRange() && target.activeSelf)
        {
            // Slerp closes a fraction 2.1 × deltaTime of the remaining angle, about 3.5% per frame
            // at 60 fps, so the turn is gradual rather than instant.
            Quaternion rotation = Quaternion.LookRotation(target.transform.position - this.transform.position, Vector3.up);
            transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * 2.1f);
        }

        transform.LookAt(xss);
        // The missile advances 70.1 units a second along its local forward axis.
        transform.Translate(Vector3.forward * 70.1f * Time.deltaTime);
        // IsAlive runs first so that target is non-null before its transform is read.
        if (IsAlive(target) && target.activeSelf && Vector3.Distance(transform.position, target.transform.position) < 10.1f)
        {
            exp = Instantiate(explosionPrefab, transform.position, Quaternion.identity) as GameObject;
            // The explosion is spawned before DestroyAircraft runs, so DestroyAircraft can
            // schedule its removal.
            if (target.Equals(mig29))
                DestroyAircraft(mig29);
            if (target.Equals(mig31))
                DestroyAircraft(mig31);
            if (target.Equals(f15))
                DestroyAircraft(f15);
            if (target.Equals(f16))
                DestroyAircraft(f16);
            if (target.Equals(f18))
                DestroyAircraft(f18);
            if (target.Equals(u2))
                DestroyAircraft(u2);
            // After a hit the missile removes itself, whichever aircraft matched.
            Destroy(gameObject);
        }
    }

    /// <summary>
    /// Removes the rigidbody and renderer components and then the object itself. exp is the
    /// explosion this missile just spawned, and it is removed 5 seconds later.
    /// </summary>
    private void DestroyAircraft(GameObject aircraft)
    {
        Destroy(aircraft.rigidbody);
        Destroy(aircraft.renderer);
        Destroy(aircraft.gameObject);
        Destroy(exp, 5);
    }

    /// <summary>
    /// Only called once target is known non-null; steering happens inside 1030.1 units.
    /// </summary>
    private bool InTurnRange()
    {
        var inRange = false;
        if (Vector3.Distance(transform.position, target.transform.position) < 1030.1f)
        {
            inRange = true;
        }
        else
        {
            inRange = false;
        }
        return inRange;
    }

    private bool IsAlive(GameObject aircraft)
    {
        var checkAlive = false;
        if (aircraft != null && aircraft.activeSelf)
        {
            checkAlive = true;
        }
        else
        {
            checkAlive = false;
        }
        return checkAlive;
    }

    /// <summary>
    /// Used only by the fallback choice in Update, for aircraft more than 1500.1 units away.
    /// </summary>
    private bool IsFar(GameObject aircraft)
    {
        var checkDist = false;
        if (Vector3.Distance(transform.position, aircraft.transform.position) > 1500.1)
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
    /// Defines the close range, under 120.1 units, that RadarGuidance searches.
    /// </summary>
    private bool IsNear(GameObject aircraft)
    {
        var checkDist = false;
        if (Vector3.Distance(transform.position, aircraft.transform.position) < 120.1f)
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
    /// Returns 0 when no live aircraft is within 120.1 units. Later checks overwrite earlier ones:
    /// with mig29 and f16 both near it returns 2, and if f15 is also near it returns 6.
    /// </summary>
    private int RadarGuidance()
    {
        var choice = 0;
        if (IsAlive(mig31) && IsNear(mig31)) choice = 5;
        if (IsAlive(mig29) && IsNear(mig29)) choice = 1;
        if (IsAlive(f16) && IsNear(f16)) choice = 2;
        if (IsAlive(u2) && IsNear(u2)) choice = 3;
        if (IsAlive(f18) && IsNear(f18)) choice = 4;
        if (IsAlive(f15) && IsNear(f15)) choice = 6;
        return choice;
    }
}

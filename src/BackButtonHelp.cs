/*
 * Gives an object button-like press and release behaviour, and on a completed click slides two
 * banners toward set end positions. A press plays the click sound and the press animation. Moving
 * off while held plays the release animation and cancels the click. A release over the object
 * plays the release animation, waits its length in a coroutine, then turns on the static
 * startMoving flag that Update reads. It also turns off the flag on the ButtonHelp component of
 * the object named "Button Help".
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class BackButtonHelp : MonoBehaviour
{
    public AudioClip clickSound;
    private AudioSource source;
    public GameObject helpBanner;
    public GameObject failBanner;
    public Vector3 positionEnd;
    public Vector3 positionEnd2;
    /// <summary>
    /// Static, so every instance shares it; EndGameBanner.reloadPositionAndAlpha sets it back to
    /// false.
    /// </summary>
    public static bool startMoving = false;
    /// <summary>
    /// Only a release that follows a press without leaving the object finds this still true.
    /// </summary>
    private bool isClick;
    private Animation anim;

    void Start()
    {
        source = GetComponent<AudioSource>();
        anim = GetComponent<Animation>();
    }
    void Update()
    {
        if (startMoving)
        {
            // MoveTowards never overshoots the target; at 60 fps each step is about 1.67 units.
            helpBanner.transform.position = Vector3.MoveTowards(helpBanner.transform.position, positionEnd, 100 * Time.deltaTime);
            failBanner.transform.position = Vector3.MoveTowards(failBanner.transform.position, positionEnd2, 100 * Time.deltaTime);
        }
    }

    void OnMouseDown()
    {
        source.PlayOneShot(clickSound);
        anim.Play("nextButtonAnim");
        isClick = true;
    }

    void OnMouseExit()
    {
        if (isClick)
        {
            anim.Play("nextDown");
            isClick = false;
        }
    }

    void OnMouseUp()
    {
        if (isClick)
        {
            isClick = false;
            anim.Play("nextDown");
            StartCoroutine(WaitAnimation());
        }
    }

    IEnumerator WaitAnimation()
    {
        // Waiting the "nextDown" clip's length lets the release animation finish before the
        // banners start moving.
        yield return new WaitForSeconds(anim["nextDown"].length);
        startMoving = true;
        GameObject.Find("Button Help").GetComponent<ButtonHelp>().startMoving = false;
    }
}

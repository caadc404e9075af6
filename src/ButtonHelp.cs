/*
 * A press plays the click and the press animation. Releasing over the button plays nextDown and,
 * after that clip's length, starts Update moving the help and fail banners toward their targets.
 * Leaving the button before release cancels the press.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// "Button Help" on the fail banner: brings the help banner in and moves the fail banner away.
/// BackButtonHelp undoes it.
/// </summary>
public class ButtonHelp : MonoBehaviour
{
    public AudioClip clickSound;
    private AudioSource source;
    public GameObject helpBanner;
    public GameObject failBanner;
    public Vector3 positionEnd;
    public Vector3 positionEnd2;
    public bool startMoving = false;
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
            // 100 units per second: with 1/60 s frames, a 15-unit trip takes 9 frames.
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
        // Waits for the clip, 0.2 s as Scenes builds it. It then clears BackButtonHelp's flag,
        // since the two scripts pull the same banners toward opposite targets.
        yield return new WaitForSeconds(anim["nextDown"].length);
        startMoving = true;
        BackButtonHelp.startMoving = false;
    }
}

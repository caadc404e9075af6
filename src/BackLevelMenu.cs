/*
 * Uses the same press, cancel and release pattern as the other buttons. A completed release sets
 * Load.backMenu, resets Load.level to 1 and loads the scene at build index 0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class BackLevelMenu : MonoBehaviour
{
    public AudioClip clickSound;
    private AudioSource source;
    private bool isClick;
    private Animation anim;

    // Start is called before the first frame update
    void Start()
    {
        source = GetComponent<AudioSource>();
        anim = GetComponent<Animation>();
    }

    void OnMouseDown()
    {
        source.PlayOneShot(clickSound);
        anim.Play("nextButtonAnim");
        isClick = true;
    }

    /// <summary>
    /// Leaving while held plays the release animation and clears isClick, so the later OnMouseUp
    /// does nothing.
    /// </summary>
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
            anim.Play("nextDown");
            Load.backMenu = true;
            Load.level = 1;
            SceneManager.LoadScene(0);
        }
    }
}

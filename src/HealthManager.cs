/*
 * Counts down ten allowed hits from collisions with objects tagged "Objects" at a relative speed
 * above 2, vibrating the handheld device on each one. The horizontal health bar is redrawn every
 * frame from the remaining count.
 */
using UnityEngine;
using UnityEngine.UI;

public class HealthManager : MonoBehaviour {

    int intCounter = 10;
    float floatCounter;
    public Image healthBar;
    public LevelManager levelManager;
    void Start()
    {
    }

    void Update()
    {
        ScaleBar();
    }

    void OnCollisionEnter(Collision C)
    {
        Debug.Log("HeathManager->" + C.relativeVelocity.magnitude);
        if (C.collider.gameObject.tag == "Objects")
        {
            if (C.relativeVelocity.magnitude > 2.0f)
            {
                Handheld.Vibrate();
                intCounter--;
                // Tested for exactly zero, so only the tenth hit can fail the level, and only in
                // selected mode 2; later hits drive the count negative without calling it again.
                if (intCounter == 0)
                {
                    if (GameConstants.SelectedMode == 2)
                    {
                        levelManager.levelFailed(gameObject);
                    }
                }
            }
        }
    }

    void ScaleBar()
    {
        if (healthBar != null)
        {
            // A float copy avoids integer division, e.g. 7 hits left scales the bar to 0.7; past ten hits it stays empty.
            floatCounter = intCounter > 0 ? intCounter : 0;
            Vector3 temp = healthBar.rectTransform.localScale;
            temp.x = (floatCounter / 10.0f);
            healthBar.rectTransform.localScale = temp;
        }
    }
}

/*
 * Fakes a coin spin by changing only the x scale each frame. With the flag at 1 the scale moves
 * 0.022 per frame and reverses once past ±0.2, flipping through a mirrored negative scale; at 0 it
 * snaps back to 0.09. Other values freeze it.
 */
using UnityEngine;

public class coinRotate : MonoBehaviour {
    public int rotateCoinFlag;
    float scaleVal = 0.022f;
	// Use this for initialization
	void Start () {
        rotateCoinFlag = 0;
	}
	
	// Update is called once per frame
	void Update () {
            rotateCoin();
	}

    public void setCoinRotateFlag(int val)
    {
        rotateCoinFlag = val;
    }

    public int GetCoinRorationFlag()
    {
        return rotateCoinFlag;
    }

    void rotateCoin()
    {
        if(rotateCoinFlag == 1)
        {
            transform.localScale += new Vector3(scaleVal, 0, 0);
            if (transform.localScale.x < -0.2 || transform.localScale.x > 0.2)
            {
                scaleVal = -scaleVal;
            }
            
        }
        if (rotateCoinFlag == 0)
        {
            
            float multFactor = 0.09f - transform.localScale.x;

            transform.localScale += new Vector3(multFactor, 0, 0);
        }
    }
}

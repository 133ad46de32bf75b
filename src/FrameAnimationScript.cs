using UnityEngine;


public class FrameAnimationScript : MonoBehaviour
{
	string imageNameBase = "";
	float changeInterval = 0.06f;   //this variable specifies the delay between change of images

	int imageCount;             
	int imageNameZeroPadding;

	//internal flags
	bool isRunning = false;     
	bool isLooping = false;     //checks to see if you want it to start again when it finishes.

	//controls the sprite (texture)
	Texture texture;
	
	void StartAnimation()
	{
		isRunning = true;
	}
		
	void Start()
	{
		string name = imageNameBase + ZeroPad(0,imageNameZeroPadding);
		texture = (Texture)Resources.Load(name);
	}
	
	//controls the animation
	void Update()
	{

		if(isRunning)
			PNGAnimation();
	}




	//animates the spawn
	void PNGAnimation()
	{
		// The frame follows global time, not time since the animation started. At Time.time 3.0
		// with 0.06 s, index is 50, and with 20 frames it shows frame 10. imageCount must be
		// non-zero.
		int index = (int)(Time.time / changeInterval);    //changes the sprite index
		index = index % imageCount;
		
		//loads the index for image
		string name = imageNameBase + ZeroPad(index, imageNameZeroPadding);
 
		// The previous frame is unloaded before the next one loads, so only one frame texture is
		// held.
		Resources.UnloadAsset(texture);
		texture = (Texture)Resources.Load(name);
	 
		renderer.material.mainTexture = texture;
		
		// On the last frame the display is reset to frame 0.
		if (index == (imageCount - 1)) //if sprite index reaches the end of the frames
		{
			Debug.Log("End of Animation");
			Debug.LogWarning("End of Animation");
			
			if(!isLooping) //turns off the on / change
				isRunning = false;
		 
			
			//reloads the sprite index before it ends
			name = imageNameBase + ZeroPad(0,imageNameZeroPadding);
			
			Resources.UnloadAsset(texture);
			texture = (Texture)Resources.Load(name);
		 
			renderer.material.mainTexture = texture;
		}
	}
	
	/// <summary>
	/// Left-pads with zeros to size digits. ZeroPad(7, 3) gives "007"; longer numbers are returned
	/// unchanged.
	/// </summary>
	string ZeroPad(int number, int size)
	{
		string result = number.ToString();
		while(result.Length < size)
		{
			result = "0" + result;
		}
		
		return result;
	}
}

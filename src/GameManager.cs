using UnityEngine;

public class GameManager : MonoBehaviour {
	
	// Game timer:
	public Texture2D timer;
	public Rect timerRect ;
	public Rect timerRect1 ; 
	public Texture2D timer1;

	
	public float Starttime;
	public int Timer;                   //value we store the timer int
	public bool runTimer;
	private int displaySeconds;       //value for seconds
	private int displayMinutes;       //value for minutes

	// Use this for initialization
	void Start () {		
	}
	
	// Update is called once per frame
	void Update () {
		if(!runTimer)
		{
			Starttime = Time.time ;
		}
		else
		{
			// CeilToInt rounds up, so 0.2 s shows 00:01. While stopped, Starttime follows
			// Time.time, so the count starts from zero when runTimer turns on.
			Timer = Mathf.CeilToInt(Time.time - Starttime);
			displaySeconds = Timer % 60;
			displayMinutes = Timer / 60 ;
			Timetext = string.Format("{0:00}:{1:00}", displayMinutes, displaySeconds);
		}
		
	}
	
	private string Timetext;
	
	void OnGUI() 
	{
		if(runTimer)
		{
			GUI.DrawTexture (ResolutionHelper (timerRect),timer);     //We display the timer onGUI
			GUI.Label(ResolutionHelper (timerRect1),Timetext);
		}
	}
	
	private float widthFactor;
	private float heightFactor;
	//scale the gui according to selected resolution.
	private Rect ResolutionHelper(Rect rect)
	{
		// Rects are laid out for a 320x480 screen. At 640x960, (10,20,50,30) becomes
		// (20,40,100,60).
		widthFactor = ( (float)Screen.width/320);
		heightFactor = ((float)Screen.height/480);
		
		Rect scaledRect = new Rect (rect.x*widthFactor, rect.y*heightFactor, rect.width*widthFactor, rect.height*heightFactor);

		return scaledRect;
	}
}

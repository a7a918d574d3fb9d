using UnityEngine;

public class New_NewGuiButtonED : MonoBehaviour {
	
public GameObject NewGUI_BG;
public GameObject NewGUI_Resume;
public GameObject NewGUI_MainMenu;
public GameObject NewGUI_Exit;
public GameObject StartButtons;
private string thisLevelName;
	// Use this for initialization
	void Start () {
		// The game stays paused and muted until StartButton or Resume is pressed.
		Time.timeScale = 0f;
		AudioListener.volume = 0f;
		thisLevelName = Application.loadedLevelName;
	}
	
	// Update is called once per frame
	void Update () {
		// FindWithTag returns only active objects, so once a panel is hidden its field becomes
		// null on the next frame.
		NewGUI_BG = GameObject.FindWithTag("NewGUI_BG");
		NewGUI_Exit = GameObject.FindWithTag("NewGUI_Exit");
		NewGUI_MainMenu = GameObject.FindWithTag("NewGUI_MainMenu");
		NewGUI_Resume = GameObject.FindWithTag("NewGUI_Resume");
		StartButtons = GameObject.FindWithTag("StartButton");
	}
	
	
	void OnEnable()  
	{  
		// register a receiver for the OnButtonPress event...  
		EasyButton.On_ButtonPress += On_ButtonPress; 
	}  
	void OnDisable()   
	{  
		// make sure to unregister any events you've registered for when the object is  
		// disabled. otherwise you might see odd errors...  
		EasyButton.On_ButtonPress -= On_ButtonPress; 
	}  
	void OnDestroy()  
	{  
		// as above, make sure to unregister any events you've registered for when the  
		// object is destroyed....  
		EasyButton.On_ButtonPress -= On_ButtonPress; 
	}
	
	// Actual receiver. type delegate EasyButton.ButtonPressHandler.  
	void On_ButtonPress(string buttonName)  
	{   
		if (buttonName == "NewGUI_Exit") 
		{
			// This reloads the scene that was loaded when Start ran.
			Application.LoadLevel(thisLevelName);
		}
		if (buttonName == "NewGUI_MainMenu") 
		{
			Application.LoadLevel("MainMenu_1");
		}
		
		if (buttonName == "NewGUI_Resume") 
		{	
			Time.timeScale = 1f;
			AudioListener.volume = 1f;
			NewGUI_BG.SetActive(false);
			NewGUI_Exit.SetActive(false);
			NewGUI_MainMenu.SetActive(false);
			NewGUI_Resume.SetActive(false);
		}
		
		if (buttonName == "StartButton") 
		{	
			
			Time.timeScale = 1f;
			AudioListener.volume = 1f;
			StartButtons.SetActive(false);
		}
		
	}
	
}

/*
 * Runs a team-picker screen driven by EasyButton events: one ShieldMenu from shields is shown and
 * highlighted at a time, and the child SkinnedMeshRenderer gets the matching texture. One arrow
 * button steps the index forward. The left flag chooses whether this instance answers to
 * "BlocalLeft" or "BlocalRight". isTouchBegan latches after each step and is cleared only by that
 * button's release, so a held button advances one team. "playStart" saves the chosen team name to
 * PlayerPrefs and loads the gameplay scene.
 */
using UnityEngine;

public class Temp_ChooseTea : MonoBehaviour {
	public bool isTouchBegan = false;
	public bool checkCondition = true;
	public Material normalMaterial ;
	public Material selectMaterial ;
	public Texture[] textures = new Texture[4];
	public ShieldMenu[] shields;
	public string selected;
	public string visit;
	public string localOrVisit;
	public Texture btnTexture;
	public Texture btnTexture2;
	public bool left;
	/// <summary>
	/// Shared index into shields and textures, kept in 0–3, so both arrays need at least four
	/// entries.
	/// </summary>
	private int i =0;
	private int posX;
	private int posY;
	public int checkColor;
	public bool lefttemp;
	private SkinnedMeshRenderer skinnedMeshRenderer;
	
	// Use this for initialization
	void Start () {
		
		isTouchBegan = false;
		// Hides every shield first, so only shield i (0 at start) is visible.
		disableAll ();
		shields [i].gameObject.SetActive (true);
		if (checkCondition) {
						foreach (ShieldMenu shield in shields) {
								shield.renderer.material = normalMaterial;
						checkCondition = false;
						}
				shields [i].renderer.material = selectMaterial;
				selected = shields [i].nameTeam;
				
				skinnedMeshRenderer = GetComponentInChildren<SkinnedMeshRenderer>();
				skinnedMeshRenderer.material.mainTexture = textures[0];
				lefttemp = true;
		}

	}
	
	void disableAll ()
	{
				foreach (ShieldMenu shield in shields) {
						shield.gameObject.SetActive (false);
		}
	}
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnEnable()  
	{  
		// register a receiver for the OnButtonPress event...  
		EasyButton.On_ButtonPress += On_ButtonPress;  
		EasyButton.On_ButtonUp += On_ButtonUp;
	}  
	void OnDisable()   
	{  
		// make sure to unregister any events you've registered for when the object is  
		// disabled. otherwise you might see odd errors...  
		EasyButton.On_ButtonPress -= On_ButtonPress;  
		EasyButton.On_ButtonUp -= On_ButtonUp;
	}  
	void OnDestroy()  
	{  
		// as above, make sure to unregister any events you've registered for when the  
		// object is destroyed....  
		EasyButton.On_ButtonPress -= On_ButtonPress;  
		EasyButton.On_ButtonUp -= On_ButtonUp;
	}

	// Actual receiver. type delegate EasyButton.ButtonPressHandler.  
	void On_ButtonPress(string buttonName)  
	{   
		// While isTouchBegan is true, every press is ignored, including play and back, until
		// On_ButtonUp clears it.
		if (buttonName == "playStart" && isTouchBegan == false)
		{
			// localOrVisit is the PlayerPrefs key and the selected team name is the value.
			PlayerPrefs.SetString(localOrVisit, selected);
			Application.LoadLevel ("GamePlay_2");
				}
		
		if (buttonName == "BackButton" && isTouchBegan == false)
		{
			Application.LoadLevel("mainMenu_1");
		}
		if (buttonName == "BlocalLeft" && !left && isTouchBegan == false)
		{
			disableAll ();
			// Wraps forward, e.g. i = 3 becomes 4, which resets to 0.
			i++;
			if(i>3){
				i = 0;
			}
			shields [i].gameObject.SetActive (true);
			foreach (ShieldMenu shield in shields) {
						shield.renderer.material = normalMaterial;
				}
			shields [i].renderer.material = selectMaterial;
			selected = shields [i].nameTeam;
			print ("name team" + selected);
			skinnedMeshRenderer.material.mainTexture = textures[i];
			isTouchBegan = true;
		}
		if (buttonName == "BlocalRight" && left&& isTouchBegan == false)
		{
			disableAll ();
			i++;
			if(i>3){
				i = 0;
			}
			shields [i].gameObject.SetActive (true);
			foreach (ShieldMenu shield in shields) {
					shield.renderer.material = normalMaterial;
				}
			shields [i].renderer.material = selectMaterial;
			selected = shields [i].nameTeam;
			print ("name team" + selected);
			skinnedMeshRenderer.material.mainTexture = textures[i];
			isTouchBegan = true;
		}
	}
	
	/// <summary>
	/// Releases the latch only for the arrow this instance answers to, matching the left test in
	/// On_ButtonPress.
	/// </summary>
	void On_ButtonUp(string buttonName)
	{

		if (buttonName == "BlocalLeft" && !left)
		{
						
			isTouchBegan = false;

				}
		if (buttonName == "BlocalRight" && left)
		{
		
			isTouchBegan = false;

		}
	}
	
}

/*
 * Draws a stage-select screen with Unity's immediate-mode GUI and sends the player to the chosen
 * level. Start reads the saved records once through DALREZA_PublicGeneral.GetAllRecords. It keeps
 * the raw strings in RecordGlobale and gives any level whose record contains "X" the locked button
 * picture. OnGUI then redraws every frame, laying out nine level buttons in three columns of
 * three. Clicking an unlocked level stores its number in the static
 * DALREZA_PublicGeneral.VarGlobale and loads the "waitPlease" scene, while a back button returns
 * to "MainMenu".
 */
using UnityEngine;

public class MainMenu_STAGESELECT : MonoBehaviour {
	public GUIText GUITEXT_Reference;
	
	private Texture2D[] pictures;
	private int currentPicture;
	private float timer = 0f;
	
	/// <summary>
	/// Shown instead of a level's own picture once Start finds that level's record marked with "X".
	/// </summary>
	public Texture btnTextureLOCKED;
	
	/// <summary>
	/// Per-level button pictures set in the Inspector; Start may overwrite those of levels 2 to 20
	/// at run time, so each field holds the picture actually drawn for this instance.
	/// </summary>
	public Texture btnTexture1;
	public Texture btnTexture2;
	public Texture btnTexture3;
	public Texture btnTexture4;
	public Texture btnTexture5;
	public Texture btnTexture6;
	public Texture btnTexture7;
	public Texture btnTexture8;
	public Texture btnTexture9;
	public Texture btnTexture10;
	public Texture btnTexture11;
	public Texture btnTexture12;
	public Texture btnTexture13;
	public Texture btnTexture14;
	public Texture btnTexture15;
	public Texture btnTexture16;
	public Texture btnTexture17;
	public Texture btnTexture18;
	public Texture btnTexture19;
	public Texture btnTexture20;
	
	/// <summary>
	/// Numeric form of each level's saved record, filled by Start after the "X" marker is stripped;
	/// stays 0 when the text does not parse.
	/// </summary>
	private float RecordLivello1  = 0f;
	private float RecordLivello2  = 0f;
	private float RecordLivello3  = 0f;
	private float RecordLivello4  = 0f;
	private float RecordLivello5  = 0f;
	private float RecordLivello6  = 0f;
	private float RecordLivello7  = 0f;
	private float RecordLivello8  = 0f;
	private float RecordLivello9  = 0f;
	private float RecordLivello10 = 0f;
	private float RecordLivello11 = 0f;
	private float RecordLivello12 = 0f;
	private float RecordLivello13 = 0f;
	private float RecordLivello14 = 0f;
	private float RecordLivello15 = 0f;
	private float RecordLivello16 = 0f;
	private float RecordLivello17 = 0f;
	private float RecordLivello18 = 0f;
	private float RecordLivello19 = 0f;
	private float RecordLivello20 = 0f;
	/// <summary>
	/// Raw record strings indexed by level number: entry n belongs to level n and entry 0 is not
	/// read here. An entry containing "X" marks that level as locked. Start indexes up to 20, so
	/// the array needs at least 21 entries or an IndexOutOfRangeException is thrown.
	/// </summary>
	private string[] RecordGlobale;

	/// <summary>
	/// Background stretched over the whole screen before any button is drawn.
	/// </summary>
	public Texture myGUITexture;
	
	public string TestoPerTEXTAREA;
	public int nNumeroLivelliAttivi = 9;
	/// <summary>
	/// Used only to read the records; the chosen level is handed on through the class's static
	/// VarGlobale instead.
	/// </summary>
	private DALREZA_PublicGeneral PublicGeneral = new DALREZA_PublicGeneral ();
	// Use this for initialization
	void Start () {
		// Records are read once per scene start, so a change to the saved records only shows after
		// this scene loads again.
		RecordGlobale       = PublicGeneral.GetAllRecords();
				
		// Each record is parsed after removing "X", so a locked entry such as "X12.5" still yields
		// 12.5. Text that fails to parse leaves the field at 0, because TryParse writes 0 on
		// failure. Parsing follows the current culture's number format.
		float.TryParse(RecordGlobale[1].ToString().Replace("X",""), out RecordLivello1);
		float.TryParse(RecordGlobale[2].ToString().Replace("X",""), out RecordLivello2);
		float.TryParse(RecordGlobale[3].ToString().Replace("X",""), out RecordLivello3);
		float.TryParse(RecordGlobale[4].ToString().Replace("X",""), out RecordLivello4);
		float.TryParse(RecordGlobale[5].ToString().Replace("X",""), out RecordLivello5);
		float.TryParse(RecordGlobale[6].ToString().Replace("X",""), out RecordLivello6);
		float.TryParse(RecordGlobale[7].ToString().Replace("X",""), out RecordLivello7);
		float.TryParse(RecordGlobale[8].ToString().Replace("X",""), out RecordLivello8);
		float.TryParse(RecordGlobale[9].ToString().Replace("X",""), out RecordLivello9);
		float.TryParse(RecordGlobale[10].ToString().Replace("X",""), out RecordLivello10);
		float.TryParse(RecordGlobale[11].ToString().Replace("X",""), out RecordLivello11);
		float.TryParse(RecordGlobale[12].ToString().Replace("X",""), out RecordLivello12);
		float.TryParse(RecordGlobale[13].ToString().Replace("X",""), out RecordLivello13);
		float.TryParse(RecordGlobale[14].ToString().Replace("X",""), out RecordLivello14);
		float.TryParse(RecordGlobale[15].ToString().Replace("X",""), out RecordLivello15);
		float.TryParse(RecordGlobale[16].ToString().Replace("X",""), out RecordLivello16);
		float.TryParse(RecordGlobale[17].ToString().Replace("X",""), out RecordLivello17);
		float.TryParse(RecordGlobale[18].ToString().Replace("X",""), out RecordLivello18);
		float.TryParse(RecordGlobale[19].ToString().Replace("X",""), out RecordLivello19);
		float.TryParse(RecordGlobale[20].ToString().Replace("X",""), out RecordLivello20);

		// Level 1 has no lock check here or in OnGUI, so it is always selectable. For levels 2 to
		// 20 the picture is replaced before drawing starts, so a locked level shows
		// btnTextureLOCKED from the first frame.
		if (RecordGlobale[2].ToString().Contains("X")){
			btnTexture2 = btnTextureLOCKED;
		}
		if (RecordGlobale[3].ToString().Contains("X")){
			btnTexture3 = btnTextureLOCKED;
		}
		if (RecordGlobale[4].ToString().Contains("X")){
			btnTexture4 = btnTextureLOCKED;
		}
		if (RecordGlobale[5].ToString().Contains("X")){
			btnTexture5 = btnTextureLOCKED;
		}
		if (RecordGlobale[6].ToString().Contains("X")){
			btnTexture6 = btnTextureLOCKED;
		}
		if (RecordGlobale[7].ToString().Contains("X")){
			btnTexture7 = btnTextureLOCKED;
		}
		if (RecordGlobale[8].ToString().Contains("X")){
			btnTexture8 = btnTextureLOCKED;
		}
		if (RecordGlobale[9].ToString().Contains("X")){
			btnTexture9 = btnTextureLOCKED;
		}
		if (RecordGlobale[10].ToString().Contains("X")){
			btnTexture10 = btnTextureLOCKED;
		}
		if (RecordGlobale[11].ToString().Contains("X")){
			btnTexture11 = btnTextureLOCKED;
		}
		if (RecordGlobale[12].ToString().Contains("X")){
			btnTexture12 = btnTextureLOCKED;
		}
		if (RecordGlobale[13].ToString().Contains("X")){
			btnTexture13 = btnTextureLOCKED;
		}
		if (RecordGlobale[14].ToString().Contains("X")){
			btnTexture14 = btnTextureLOCKED;
		}
		if (RecordGlobale[15].ToString().Contains("X")){
			btnTexture15 = btnTextureLOCKED;
		}
		if (RecordGlobale[16].ToString().Contains("X")){
			btnTexture16 = btnTextureLOCKED;
		}
		if (RecordGlobale[17].ToString().Contains("X")){
			btnTexture17 = btnTextureLOCKED;
		}
		if (RecordGlobale[18].ToString().Contains("X")){
			btnTexture18 = btnTextureLOCKED;
		}
		if (RecordGlobale[19].ToString().Contains("X")){
			btnTexture19 = btnTextureLOCKED;
		}
		if (RecordGlobale[20].ToString().Contains("X")){
			btnTexture20 = btnTextureLOCKED;
		}
	}
	
	// Update is called once per frame
	void Update () {

	}
	void OnGUI()
	{
		// Screen size is read on every OnGUI call, so the centred layout follows resolution or
		// window changes.
		int Screenwidth  = Screen.width;
		int Screenheight =  Screen.height;
		//' sfrondo ****************************************************

	    GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), myGUITexture);
		
		
		
		// Column counter: each later column is shifted right by btnWidth*led, and led is
		// incremented right after use so the next column moves one step further.
		int led=1;
		int btnWidth = 120;
		int btnHeight = 80;
		
		
        // A new style is built on every OnGUI call, copying font and font style from
        // GUITEXT_Reference, which must therefore be assigned.
        GUIStyle textStyle = new GUIStyle();
        textStyle.fontStyle = GUITEXT_Reference.fontStyle;
        textStyle.font = GUITEXT_Reference.font;
        textStyle.fontSize = 44;
		textStyle.normal.textColor = Color.white;
		// Later assignments win: the style ends up red at size 55, replacing the white and 44 set
		// above.
		textStyle.normal.textColor = Color.red;
		textStyle.fontSize = 55;
		
		// Title block, 120 px left of centre and 170 px above it, drawn as a button with a plain
		// style so it reads as text; its click result is ignored.
		GUILayout.BeginArea(new Rect(Screenwidth/2 - 120, Screenheight/2 - 170, Screenwidth, Screenheight));
			GUILayout.Button("Choose your Level", textStyle);		
		GUILayout.EndArea();

		
		// First column: levels 1 to 3 stacked vertically, followed by the back button, starting
		// 100 px above the screen centre.
		GUILayout.BeginArea(new Rect(Screenwidth/2 - 120, Screenheight/2 - 100, Screenwidth, Screenheight));
		if(GUILayout.Button(btnTexture1, GUILayout.Width(btnWidth), GUILayout.Height(btnHeight)))
			{
				
				// The level number goes into a static field so it is still there after the scene
				// change; loading "waitPlease" ends this screen.
				DALREZA_PublicGeneral.VarGlobale = 1;
				Application.LoadLevel("waitPlease");
			}

		if(GUILayout.Button(btnTexture2, GUILayout.Width(btnWidth), GUILayout.Height(btnHeight)))
		{
			// The lock is checked again on click from the raw record, so a locked level's button
			// is still drawn and clickable but does nothing.
			if (RecordGlobale[2].ToString().Contains("X")) {
				//Nulla
			}else{
				DALREZA_PublicGeneral.VarGlobale = 2;
				Application.LoadLevel("waitPlease");
			}
		}

		if(GUILayout.Button(btnTexture3, GUILayout.Width(btnWidth), GUILayout.Height(btnHeight)))
		{
			if (RecordGlobale[3].ToString().Contains("X")) {
				//Nulla
			}else{
				DALREZA_PublicGeneral.VarGlobale = 3;
				Application.LoadLevel("waitPlease");
			}
		}

			
		// Uses the title style, so it shows as large red text below level 3 rather than as a
		// framed button.
		if(GUILayout.Button("BACK TO MAIN", textStyle))
		{
			Application.LoadLevel("MainMenu");
		}		
		GUILayout.EndArea();
		
		
		// Second column: with led = 1 its left edge is Screenwidth/2 + 120 - 110 = Screenwidth/2 +
		// 10, which is 130 px right of the first column. That leaves a 10 px gap after a 120 px
		// button, at the same height as the first column.
		GUILayout.BeginArea(new Rect(Screenwidth/2 + btnWidth*led - 110, Screenheight/2 - 70 - 30 , Screenwidth, Screenheight));
		led++;
		if(GUILayout.Button(btnTexture4, GUILayout.Width(btnWidth), GUILayout.Height(btnHeight)))
		{
			if (RecordGlobale[4].ToString().Contains("X")) {
				//Nulla
			}else{
				DALREZA_PublicGeneral.VarGlobale = 4;
				Application.LoadLevel("waitPlease");
			}

		}
		if(GUILayout.Button(btnTexture5, GUILayout.Width(btnWidth), GUILayout.Height(btnHeight)))
		{
			if (RecordGlobale[5].ToString().Contains("X")) {
				//Nulla
			}else{
				DALREZA_PublicGeneral.VarGlobale = 5;
				Application.LoadLevel("waitPlease");
			}
		}
		if(GUILayout.Button(btnTexture6, GUILayout.Width(btnWidth), GUILayout.Height(btnHeight)))
		{
			if (RecordGlobale[6].ToString().Contains("X")) {
				//Nulla
			}else{
				DALREZA_PublicGeneral.VarGlobale = 6;
				Application.LoadLevel("waitPlease");
			}
		}

		
		GUILayout.EndArea();
		
		// Third column: led is now 2, so the left edge is Screenwidth/2 + 240 - 105 =
		// Screenwidth/2 + 135, which is 125 px right of the second column.
		GUILayout.BeginArea(new Rect(Screenwidth/2 + btnWidth*led - 105, Screenheight/2 - 70 - 30 , Screenwidth, Screenheight));
		led++;
		if(GUILayout.Button(btnTexture7, GUILayout.Width(btnWidth), GUILayout.Height(btnHeight)))
		{
			if (RecordGlobale[7].ToString().Contains("X")) {
				//Nulla
			}else{
				DALREZA_PublicGeneral.VarGlobale = 7;
				Application.LoadLevel("waitPlease");
			}
		}
		if(GUILayout.Button(btnTexture8, GUILayout.Width(btnWidth), GUILayout.Height(btnHeight)))
		{
			if (RecordGlobale[8].ToString().Contains("X")) {
				//Nulla
			}else{
				DALREZA_PublicGeneral.VarGlobale = 8;
				Application.LoadLevel("waitPlease");
			}
		}
		if(GUILayout.Button(btnTexture9, GUILayout.Width(btnWidth), GUILayout.Height(btnHeight)))
		{
			if (RecordGlobale[9].ToString().Contains("X")) {
				//Nulla
			}else{
				DALREZA_PublicGeneral.VarGlobale = 9;
				Application.LoadLevel("waitPlease");
			}
		}

		
		GUILayout.EndArea();
		
		// led is 3 here, giving a left edge of Screenwidth/2 + 360 - 100 = Screenwidth/2 + 260;
		// the area contains no controls.
		GUILayout.BeginArea(new Rect(Screenwidth/2 + btnWidth*led -100, Screenheight/2 - 70 - 30 , Screenwidth, Screenheight));

		
		GUILayout.EndArea();


		
	}
}

using UnityEngine;

public class MainMenu_STAGESELECT_EXTEND : MonoBehaviour {
	public GUIText GUITEXT_Reference;

	private Texture2D[] pictures;
	private int currentPicture;
	private float timer = 0f;

	public Texture btnTextureLOCKED;

	/// <summary>
	/// Per-level pictures set in the Inspector; Start replaces those of locked levels with
	/// btnTextureLOCKED.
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
	/// Raw record strings indexed by level number, with entry 0 not read. Start reads entries 1 to
	/// 20, so fewer than 21 entries throws IndexOutOfRangeException. A string containing "X" marks
	/// a locked level.
	/// </summary>
	private string[] RecordGlobale;
	
	public Texture myGUITexture;
	
	public string TestoPerTEXTAREA;
	public int nNumeroLivelliAttivi = 9;
	private DALREZA_PublicGeneral PublicGeneral = new DALREZA_PublicGeneral ();
	// Use this for initialization
	void Start () {
		// Read once when the scene starts; the lock checks in OnGUI use this same array.
		RecordGlobale       = PublicGeneral.GetAllRecords();
		
		// The "X" marker is removed before parsing, so "X12.5" parses as 12.5; unparseable text
		// leaves 0, as TryParse writes 0 on failure.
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

		// Level 1 is never checked, so it is always open; levels 2 to 20 get the locked picture
		// when their record holds "X".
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
		// Screen size is re-read on each call so the background follows resolution changes.
		int Screenwidth  = Screen.width;
		int Screenheight =  Screen.height;
		//' sfrondo ****************************************************
		
	    GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), myGUITexture);
		// Single layout area starting 80 px from the left and 10 px from the top; every control
		// below stacks vertically inside it until EndArea.
		GUILayout.BeginArea(new Rect(80, 10, Screenwidth, Screenheight));
		
		
		
        // A fresh style is built on each call, copying font and font style from GUITEXT_Reference,
        // which must be assigned or this throws NullReferenceException.
        GUIStyle textStyle = new GUIStyle();
        textStyle.fontStyle = GUITEXT_Reference.fontStyle;
        textStyle.font = GUITEXT_Reference.font;
        textStyle.fontSize = 44;
		textStyle.normal.textColor = Color.white;

		// Drawn with the default skin rather than textStyle, so the heading looks different from
		// the buttons beneath it.
		GUILayout.Label("Choose your Level");
		// Level 1 has no lock check and always loads. The level number is kept in a static field
		// so it survives the scene change to "waitPlease".
		if(GUILayout.Button("Level 1: Into the DARK!", textStyle))
		{
			DALREZA_PublicGeneral.VarGlobale = 1;
			Application.LoadLevel("waitPlease");
		}
		checkStyle(2,textStyle);
		if(GUILayout.Button("Level 2: Maya's Cave", textStyle))
		{
			// A locked level's button is still drawn in the same style and can be clicked; the
			// click is ignored because the record still contains "X".
			if (RecordGlobale[2].ToString().Contains("X")) {

			}else{
				DALREZA_PublicGeneral.VarGlobale = 2;
				Application.LoadLevel("waitPlease");
			}
		}
		if(GUILayout.Button("Level 3: Death Valley National Park", textStyle))
		{
			if (RecordGlobale[3].ToString().Contains("X")) {
				
			}else{
				DALREZA_PublicGeneral.VarGlobale = 3;
				Application.LoadLevel("waitPlease");
			}
		}
		if(GUILayout.Button("Level 4: The road to Nowhere", textStyle))
		{
			if (RecordGlobale[4].ToString().Contains("X")) {
				
			}else{
				DALREZA_PublicGeneral.VarGlobale = 4;
				Application.LoadLevel("waitPlease");
			}
		}
		if(GUILayout.Button("Level 5: Run Devil Run", textStyle))
		{
			if (RecordGlobale[5].ToString().Contains("X")) {
				//Nulla
			}else{
				DALREZA_PublicGeneral.VarGlobale = 5;
				Application.LoadLevel("waitPlease");

			}

		}
		if(GUILayout.Button("Level 6: Poker with the Beast", textStyle))
		{
			if (RecordGlobale[6].ToString().Contains("X")) {
				
			}else{
				DALREZA_PublicGeneral.VarGlobale = 6;
				Application.LoadLevel("waitPlease");
			}
		}
		if(GUILayout.Button("Level 7: Good Morning Baby", textStyle))
		{
			if (RecordGlobale[7].ToString().Contains("X")) {
				
			}else{
				DALREZA_PublicGeneral.VarGlobale = 7;
				Application.LoadLevel("waitPlease");
			}
		}
		if(GUILayout.Button("Level 8: Waterfall", textStyle))
		{
			if (RecordGlobale[8].ToString().Contains("X")) {
				
			}else{
				DALREZA_PublicGeneral.VarGlobale = 8;
				Application.LoadLevel("waitPlease");
			}
		}
		if(GUILayout.Button("Level 9: Sabbath!", textStyle))
		{
			if (RecordGlobale[9].ToString().Contains("X")) {
				
			}else{
				DALREZA_PublicGeneral.VarGlobale = 9;
				Application.LoadLevel("waitPlease");
			}
		}
		if(GUILayout.Button("Level 10: Holy War", textStyle))
		{
			if (RecordGlobale[10].ToString().Contains("X")) {
				
			}else{
				DALREZA_PublicGeneral.VarGlobale = 10;
				Application.LoadLevel("waitPlease");
			}
		}

		
		// Uses textStyle like the level buttons, so it shows as plain text after level 10.
		if(GUILayout.Button("BACK TO MAIN", textStyle))
		{
			Application.LoadLevel("MainMenu");
		}
		
		GUILayout.EndArea();


		
		
	}
	

	/// <summary>
	/// Both branches set size 44 and white text on the passed style, so the outcome is the same
	/// whether or not record 7 contains "X".
	/// </summary>
	public void checkStyle(int livello,GUIStyle Styleg){
		if (RecordGlobale[7].ToString().Contains("X")) {
			Styleg.fontSize = 44;
			Styleg.normal.textColor = Color.white;					

		}else{
			Styleg.fontSize = 44;
			Styleg.normal.textColor = Color.white;		
		}
	}
}

/*
 * Shows a stage-select screen with Unity's immediate-mode GUI. Start fetches the saved record
 * strings from ALIS_PublicGeneral and parses entries 1 to 20 into floats. For stages 2 to 20 whose
 * entry contains an "X", it replaces that stage's button texture with the locked one. OnGUI draws
 * a full-screen background, three columns of three stage buttons and a back button. Clicking a
 * stage whose entry has no "X" stores its number in the static ALIS_PublicGeneral.VarGlobale and
 * loads the "waitPlease" scene, so that scene can read which stage was picked.
 */
using UnityEngine;

public class MainMenu_STAGESELECT_OLD_VERSION : MonoBehaviour {
	
	public GUIText GUITEXT_Reference;
	
	private Texture2D[] pictures;
	
	private int currentPicture;
	
	private float timer;
	
	/// <summary>
	/// Texture that Start copies over the button texture of each locked stage.
	/// </summary>
	public Texture btnTextureLOCKED;
	
	/// <summary>
	/// Button images for stages 1 to 20, set in the Inspector; OnGUI draws only stages 1 to 9, and
	/// Start may overwrite 2 to 20 with the locked texture.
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
	/// Filled in Start by parsing the matching record entry; float.TryParse leaves a field at 0
	/// when its entry is not a number.
	/// </summary>
	private float RecordLivello1;
	private float RecordLivello2;
	private float RecordLivello3;
	private float RecordLivello4;
	private float RecordLivello5;
	private float RecordLivello6;
	private float RecordLivello7;
	private float RecordLivello8;
	private float RecordLivello9;
	
	private float RecordLivello10;
	private float RecordLivello11;
	private float RecordLivello12;
	private float RecordLivello13;
	private float RecordLivello14;
	private float RecordLivello15;
	private float RecordLivello16;
	private float RecordLivello17;
	private float RecordLivello18;
	private float RecordLivello19;
	private float RecordLivello20;
	
	public int nNumeroLivelliAttivi=9;
	
	
	//Preleva il test che ho in memoria da altre classi e lo metto in RecordGlobale
	private string[] RecordGlobale;
	/// <summary>
	/// Created with the component and used only to fetch the record strings in Start.
	/// </summary>
	ALIS_PublicGeneral PublicGeneral = new ALIS_PublicGeneral();
	
	
	
	
	
	
	
    void Start ()
	{
		

		// The returned array must hold at least 21 entries, because indexes 1 to 20 are read below
		// and again in OnGUI; index 0 is never read here.
		RecordGlobale=PublicGeneral.GetAllRecords();
		
		// The "X" marker is stripped before parsing, so an entry such as "X12.5" still yields
		// 12.5; parsing follows the current culture's decimal separator.
		float.TryParse(RecordGlobale[1].ToString().Replace("X",string.Empty),out RecordLivello1);
		float.TryParse(RecordGlobale[2].ToString().Replace("X",string.Empty),out RecordLivello2);
		float.TryParse(RecordGlobale[3].ToString().Replace("X",string.Empty),out RecordLivello3);
		float.TryParse(RecordGlobale[4].ToString().Replace("X",string.Empty),out RecordLivello4);
		float.TryParse(RecordGlobale[5].ToString().Replace("X",string.Empty),out RecordLivello5);
		float.TryParse(RecordGlobale[6].ToString().Replace("X",string.Empty),out RecordLivello6);
		float.TryParse(RecordGlobale[7].ToString().Replace("X",string.Empty),out RecordLivello7);
		float.TryParse(RecordGlobale[8].ToString().Replace("X",string.Empty),out RecordLivello8);
		float.TryParse(RecordGlobale[9].ToString().Replace("X",string.Empty),out RecordLivello9);
		
		float.TryParse(RecordGlobale[10].ToString().Replace("X",string.Empty),out RecordLivello10);
		float.TryParse(RecordGlobale[11].ToString().Replace("X",string.Empty),out RecordLivello11);
		float.TryParse(RecordGlobale[12].ToString().Replace("X",string.Empty),out RecordLivello12);
		float.TryParse(RecordGlobale[13].ToString().Replace("X",string.Empty),out RecordLivello13);
		float.TryParse(RecordGlobale[14].ToString().Replace("X",string.Empty),out RecordLivello14);
		float.TryParse(RecordGlobale[15].ToString().Replace("X",string.Empty),out RecordLivello15);
		float.TryParse(RecordGlobale[16].ToString().Replace("X",string.Empty),out RecordLivello16);
		float.TryParse(RecordGlobale[17].ToString().Replace("X",string.Empty),out RecordLivello17);
		float.TryParse(RecordGlobale[18].ToString().Replace("X",string.Empty),out RecordLivello18);
		float.TryParse(RecordGlobale[19].ToString().Replace("X",string.Empty),out RecordLivello19);
		float.TryParse(RecordGlobale[20].ToString().Replace("X",string.Empty),out RecordLivello20);
		
		
		// An "X" anywhere in the entry marks the stage as locked. Entry 1 is never checked, so
		// stage 1 always keeps its own texture.
		if (RecordGlobale[2].ToString().Contains("X"))
		{
			btnTexture2=btnTextureLOCKED;
		}
		if (RecordGlobale[3].ToString().Contains("X"))
		{
			btnTexture3=btnTextureLOCKED;
		}
		
		if (RecordGlobale[4].ToString().Contains("X"))
		{
			btnTexture4=btnTextureLOCKED;
		}
		if (RecordGlobale[5].ToString().Contains("X"))
		{
			btnTexture5=btnTextureLOCKED;
		}
		
		if (RecordGlobale[6].ToString().Contains("X"))
		{
			btnTexture6=btnTextureLOCKED;
		}
		if (RecordGlobale[7].ToString().Contains("X"))
		{
			btnTexture7=btnTextureLOCKED;
		}
		
		if (RecordGlobale[8].ToString().Contains("X"))
		{
			btnTexture8=btnTextureLOCKED;
		}
		if (RecordGlobale[9].ToString().Contains("X"))
		{
			btnTexture9=btnTextureLOCKED;
		}
		
		
		
		if (RecordGlobale[10].ToString().Contains("X"))
		{
			btnTexture10=btnTextureLOCKED;
		}
		if (RecordGlobale[11].ToString().Contains("X"))
		{
			btnTexture11=btnTextureLOCKED;
		}
		
		if (RecordGlobale[12].ToString().Contains("X"))
		{
			btnTexture12=btnTextureLOCKED;
		}
		if (RecordGlobale[13].ToString().Contains("X"))
		{
			btnTexture13=btnTextureLOCKED;
		}
		
		if (RecordGlobale[14].ToString().Contains("X"))
		{
			btnTexture14=btnTextureLOCKED;
		}
		if (RecordGlobale[15].ToString().Contains("X"))
		{
			btnTexture15=btnTextureLOCKED;
		}
		
		if (RecordGlobale[16].ToString().Contains("X"))
		{
			btnTexture16=btnTextureLOCKED;
		}
		if (RecordGlobale[17].ToString().Contains("X"))
		{
			btnTexture17=btnTextureLOCKED;
		}
		if (RecordGlobale[18].ToString().Contains("X"))
		{
			btnTexture18=btnTextureLOCKED;
		}
		
		if (RecordGlobale[19].ToString().Contains("X"))
		{
			btnTexture19=btnTextureLOCKED;
		}
		if (RecordGlobale[20].ToString().Contains("X"))
		{
			btnTexture20=btnTextureLOCKED;
		}
		
		
		
    }

    
    void Update () 
    {
        
                
        
    }
	
	public string TestoPerTEXTAREA;
	
	public Texture myGUITexture;
    /// <summary>
    /// Unity may call this several times per frame; the whole layout is rebuilt on each call, and
    /// GUILayout.Button returns true only on the call that handles the click.
    /// </summary>
    void OnGUI()
    {
		
		int sx=Screen.width;
		int sy=Screen.height;
		
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), myGUITexture);
		
		
		
		// First column: its top-left corner is at the screen centre, 70 pixels higher, and the
		// area is a full screen wide, so it runs past the right edge.
		GUILayout.BeginArea(new Rect(sx/2, sy/2-70, sx, sy));
		
		
				
		// btn counts columns already placed, and each later area starts lbn*btn pixels right of
		// the centre. With an 800-pixel-wide screen the columns start at x = 400, 520 and 640.
		int btn=1;
		int lbn=120;
		int hbn=80;
		
		// Built again on every call. GUITEXT_Reference must be assigned, since its font and font
		// style are read here; the later assignments win, so button text is red at size 55.
		GUIStyle FontStilyBut = new GUIStyle();
		FontStilyBut.fontStyle=GUITEXT_Reference.fontStyle;
		FontStilyBut.font=GUITEXT_Reference.font;
		FontStilyBut.fontSize=44;
		FontStilyBut.normal.textColor=Color.white;
		FontStilyBut.normal.textColor= Color.red;
		
		FontStilyBut.fontSize=55;
		
		
		// Stage 1 needs no lock check and is always playable.
		if(GUILayout.Button( btnTexture1,GUILayout.Width(lbn),GUILayout.Height(hbn)))
		{
			ALIS_PublicGeneral.VarGlobale=1;
			Application.LoadLevel("waitPlease");
		}
		
		if(GUILayout.Button(btnTexture2,GUILayout.Width(lbn),GUILayout.Height(hbn)))
		{
			
			
			// The lock is tested on the record string, not the texture, so a locked button is
			// still drawn and clickable but does nothing.
			if (!RecordGlobale[2].ToString().Contains("X")) 
			{
				ALIS_PublicGeneral.VarGlobale=2;
				Application.LoadLevel("waitPlease");
			}
			
			
		}
		
		if(GUILayout.Button(btnTexture3,GUILayout.Width(lbn),GUILayout.Height(hbn)))
		{
			
			
			if (!RecordGlobale[3].ToString().Contains("X")) 
			{
				ALIS_PublicGeneral.VarGlobale=3;
				Application.LoadLevel("waitPlease");
			}
		}
		
		
		// Text button with the custom style, placed under stage 3 in the first column; it returns
		// to the "MainMenu" scene.
		if (GUILayout.Button ("BACK TO MAIN",FontStilyBut)) 
		{				
			
			Application.LoadLevel("MainMenu");
			
		}
		
		
		
		GUILayout.EndArea(); 
				
		
		// Second column, holding stages 4 to 6, one button width to the right.
		GUILayout.BeginArea(new Rect(sx/2+(lbn*btn), sy/2-70, sx, sy));
		btn++;
		
		if(GUILayout.Button(btnTexture4,GUILayout.Width(lbn),GUILayout.Height(hbn)))
		{
			if (!RecordGlobale[4].ToString().Contains("X")) 
			{
				ALIS_PublicGeneral.VarGlobale=4;
				Application.LoadLevel("waitPlease");
			}
		}
		
		
		if(GUILayout.Button(btnTexture5,GUILayout.Width(lbn),GUILayout.Height(hbn)))
		{
			if (!RecordGlobale[5].ToString().Contains("X")) 
			{
				ALIS_PublicGeneral.VarGlobale=5;
				Application.LoadLevel("waitPlease");
			}
			
			
		}
		
		if(GUILayout.Button(btnTexture6,GUILayout.Width(lbn),GUILayout.Height(hbn)))
		{
			if (!RecordGlobale[6].ToString().Contains("X")) 
			{
				ALIS_PublicGeneral.VarGlobale=6;
				Application.LoadLevel("waitPlease");
			}
		}
		
		
		
		
		GUILayout.EndArea(); 
		
		// Third column, stages 7 to 9; btn is 2 here, so it starts two button widths right of
		// centre.
		GUILayout.BeginArea(new Rect(sx/2+(lbn*btn), sy/2-70, sx, sy));
		btn++;
		
		if(GUILayout.Button(btnTexture7,GUILayout.Width(lbn),GUILayout.Height(hbn)))
		{
			if (!RecordGlobale[7].ToString().Contains("X")) 
			{
				ALIS_PublicGeneral.VarGlobale=7;
				Application.LoadLevel("waitPlease");
			}
		}
		
		
		if(GUILayout.Button(btnTexture8,GUILayout.Width(lbn),GUILayout.Height(hbn)))
		{
			
			
			if (!RecordGlobale[8].ToString().Contains("X")) 
			{
				ALIS_PublicGeneral.VarGlobale=8;
				Application.LoadLevel("waitPlease");
			}
			
			
		}
		
		
		if(GUILayout.Button(btnTexture9,GUILayout.Width(lbn),GUILayout.Height(hbn)))
		{
			if (!RecordGlobale[9].ToString().Contains("X")) 
			{
				ALIS_PublicGeneral.VarGlobale=9;
				Application.LoadLevel("waitPlease");
			}
		}
		
		
		
		GUILayout.EndArea(); 
		
		
		
		
    }
	
		 
}

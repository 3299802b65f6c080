/*
 * Draws the title menu, a full-screen background with four text buttons in one vertical column,
 * using Unity's immediate-mode GUI. Start reads and parses the per-level strings exactly as
 * MainMenu2 does, though OnGUI here never shows them. Each GUI pass builds a fresh GUIStyle from
 * the font of the assigned GUIText, so GUITEXT_Reference and myGUITexture must be set in the
 * Inspector. The buttons load the MainMenu_SCEGLI_LIVELLO scene, load the ISTRUZIONI scene, open a
 * web page in the system browser, or quit.
 */
using UnityEngine;

public class MainMenu3 : MonoBehaviour
{
    
    /// <summary>
    /// Only its font and fontStyle are read, to style the menu text. A missing reference throws in
    /// every OnGUI call.
    /// </summary>
    public GUIText GUITEXT_Reference;
    
    private Texture2D[] pictures;
    private int currentPicture;
    private float timer;


    public Texture btnTextureLOCKED;
        
    public Texture btnTexture1;
    public Texture btnTexture2;
    public Texture btnTexture3;
    public Texture btnTexture4;
    public Texture btnTexture5;
    
    float RecordLivello1=0.0f;
    float RecordLivello2=0.0f;
    float RecordLivello3=0.0f;
    float RecordLivello4=0.0f;
    float RecordLivello5=0.0f;
    float RecordLivello6=0.0f;
    float RecordLivello7=0.0f;
    float RecordLivello8=0.0f;
    float RecordLivello9=0.0f;
    float RecordLivello10 = 0.0f;
    float RecordLivello11=0.0f;
    float RecordLivello12=0.0f;
    float RecordLivello13=0.0f;
    float RecordLivello14=0.0f;
    float RecordLivello15=0.0f;
    float RecordLivello16=0.0f;
    float RecordLivello17=0.0f;
    float RecordLivello18=0.0f;
    float RecordLivello19=0.0f;
    float RecordLivello20 = 0.0f;
    float RecordLivello21=0.0f;
    float RecordLivello22=0.0f;
    float RecordLivello23=0.0f;
    float RecordLivello24=0.0f;
    float RecordLivello25=0.0f;
    float RecordLivello26=0.0f;
    float RecordLivello27=0.0f;
    float RecordLivello28=0.0f;
    float RecordLivello29=0.0f;
    float RecordLivello30 = 0.0f;
    float RecordLivello31=0.0f;
    float RecordLivello32=0.0f;
   float RecordLivello33=0.0f;
   float RecordLivello34=0.0f;
   float RecordLivello35=0.0f;
   float RecordLivello36=0.0f;
   float RecordLivello37=0.0f;
   float RecordLivello38=0.0f;
   float RecordLivello39=0.0f;
   float RecordLivello40 = 0.0f;
   string[] RecordGlobale;
   
   /// <summary>
   /// This background is stretched over the whole screen on every GUI pass.
   /// </summary>
   public Texture myGUITexture;
   
   DALREZA_PublicGeneral PublicGeneral = new DALREZA_PublicGeneral();
   
   public string TestoPerTEXTAREA;
    void Start()
    {
        // The same rule holds as in MainMenu2: at least 41 entries, with slot n for level n. A
        // missing or null entry throws here before the remaining fields are parsed.
        RecordGlobale = PublicGeneral.GetAllRecords();
        
        // Stripping every "X" lets a locked entry still parse. An entry that is empty afterwards,
        // or not a number in the current culture, leaves its field at 0.
        float.TryParse(RecordGlobale[1].ToString().Replace("X", string.Empty), out RecordLivello1); 
        float.TryParse(RecordGlobale[2].ToString().Replace("X", string.Empty), out RecordLivello2); 
        float.TryParse(RecordGlobale[3].ToString().Replace("X", string.Empty), out RecordLivello3);
        float.TryParse(RecordGlobale[4].ToString().Replace("X", string.Empty), out RecordLivello4);
        float.TryParse(RecordGlobale[5].ToString().Replace("X", string.Empty), out RecordLivello5);
        float.TryParse(RecordGlobale[6].ToString().Replace("X", string.Empty), out RecordLivello6);
        float.TryParse(RecordGlobale[7].ToString().Replace("X", string.Empty), out RecordLivello7);
        float.TryParse(RecordGlobale[8].ToString().Replace("X", string.Empty), out RecordLivello8);
        float.TryParse(RecordGlobale[9].ToString().Replace("X", string.Empty), out RecordLivello9);
        float.TryParse(RecordGlobale[10].ToString().Replace("X", string.Empty), out RecordLivello10);
        float.TryParse(RecordGlobale[11].ToString().Replace("X", string.Empty), out RecordLivello11);
        float.TryParse(RecordGlobale[12].ToString().Replace("X", string.Empty), out RecordLivello12);
        float.TryParse(RecordGlobale[13].ToString().Replace("X", string.Empty), out RecordLivello13);
        float.TryParse(RecordGlobale[14].ToString().Replace("X", string.Empty), out RecordLivello14);
        float.TryParse(RecordGlobale[15].ToString().Replace("X", string.Empty), out RecordLivello15);
        float.TryParse(RecordGlobale[16].ToString().Replace("X", string.Empty), out RecordLivello16);
        float.TryParse(RecordGlobale[17].ToString().Replace("X", string.Empty), out RecordLivello17);
        float.TryParse(RecordGlobale[18].ToString().Replace("X", string.Empty), out RecordLivello18); 
        float.TryParse(RecordGlobale[19].ToString().Replace("X", string.Empty), out RecordLivello19);
        float.TryParse(RecordGlobale[20].ToString().Replace("X", string.Empty), out RecordLivello20);
        float.TryParse(RecordGlobale[21].ToString().Replace("X", string.Empty), out RecordLivello21);
        float.TryParse(RecordGlobale[22].ToString().Replace("X", string.Empty), out RecordLivello22);
        float.TryParse(RecordGlobale[23].ToString().Replace("X", string.Empty), out RecordLivello23);
        float.TryParse(RecordGlobale[24].ToString().Replace("X", string.Empty), out RecordLivello24);
        float.TryParse(RecordGlobale[25].ToString().Replace("X", string.Empty), out RecordLivello25);
        float.TryParse(RecordGlobale[26].ToString().Replace("X", string.Empty), out RecordLivello26);
        float.TryParse(RecordGlobale[27].ToString().Replace("X", string.Empty), out RecordLivello27);
        float.TryParse(RecordGlobale[28].ToString().Replace("X", string.Empty), out RecordLivello28);
        float.TryParse(RecordGlobale[29].ToString().Replace("X", string.Empty), out RecordLivello29);
        float.TryParse(RecordGlobale[30].ToString().Replace("X", string.Empty), out RecordLivello30);
        float.TryParse(RecordGlobale[31].ToString().Replace("X", string.Empty), out RecordLivello31);
        float.TryParse(RecordGlobale[32].ToString().Replace("X", string.Empty), out RecordLivello32);
        float.TryParse(RecordGlobale[33].ToString().Replace("X", string.Empty), out RecordLivello33);
        float.TryParse(RecordGlobale[34].ToString().Replace("X", string.Empty), out RecordLivello34);
        float.TryParse(RecordGlobale[35].ToString().Replace("X", string.Empty), out RecordLivello35);
        float.TryParse(RecordGlobale[36].ToString().Replace("X", string.Empty), out RecordLivello36);
        float.TryParse(RecordGlobale[37].ToString().Replace("X", string.Empty), out RecordLivello37);
        float.TryParse(RecordGlobale[38].ToString().Replace("X", string.Empty), out RecordLivello38);
        float.TryParse(RecordGlobale[39].ToString().Replace("X", string.Empty), out RecordLivello39);
        float.TryParse(RecordGlobale[40].ToString().Replace("X", string.Empty), out RecordLivello40);
    }

     void Update()
    {
    }
    void OnGUI()
    {
        // Screen size is read on each call, so the layout follows changes in resolution or
        // orientation.
        int SW=(Screen.width);
        int SH=(Screen.height);
        
        // The background is drawn before the area begins, so the buttons paint over it.
        GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),myGUITexture);
        // A new style is built on each call. A bare GUIStyle has no background images, so the
        // buttons appear as plain white size-64 text in the GUIText's font.
        GUIStyle newStyle = new GUIStyle();
        newStyle.fontStyle = GUITEXT_Reference.fontStyle;
        newStyle.font = GUITEXT_Reference.font;
        newStyle.fontSize = 64;
        newStyle.normal.textColor = Color.white;
        // The column starts at the horizontal centre and 70 pixels above the vertical centre. On a
        // 1280 by 720 screen that point is (640, 290). The area is a full screen wide and tall, so
        // it runs past the right and bottom edges.
        GUILayout.BeginArea(new Rect(SW / 2, SH / 2 - 70, SW, SH));    
        
       // GUI.color multiplies every control's colour, so white leaves the style's text colour
       // unchanged.
       GUI.color=Color.white;
       
        if (GUILayout.Button( "PLAY",newStyle))
        {
            // Scenes load by name, so this name must be in the build's scene list or the load
            // fails.
            Application.LoadLevel("MainMenu_SCEGLI_LIVELLO");
        }
        if (GUILayout.Button( "Instructions",newStyle))
        {
            Application.LoadLevel("ISTRUZIONI");
        }
        if (GUILayout.Button( "Vote/Credits",newStyle))
        {
            // The game keeps running while the operating system opens the address in its browser.
            Application.OpenURL("http://www.demo-studio.example/DemonsBall/Credits.aspx");
        }
        if (GUILayout.Button( "EXIT",newStyle))
        {
            Application.Quit();
        }
        
        GUILayout.EndArea();
        
      
      
    }
}

/*
 * Shows a level-selection menu with Unity's immediate-mode GUI. Start asks a DALREZA_PublicGeneral
 * instance for one string per level, strips every "X" from each and parses the rest into the
 * RecordLivello fields. OnGUI runs on each GUI pass and uses the raw strings again for levels 1 to
 * 3, drawing either a live button with its record or a locked one. Picking an unlocked level
 * stores its number in the static DALREZA_PublicGeneral.VarGlobale and then loads the "waitPlease"
 * scene. Start must have filled RecordGlobale before OnGUI reads it.
 */
using UnityEngine;

public class MainMenu2 : MonoBehaviour
{
    private Texture2D[] pictures;
    private int currentPicture;
    private float timer;

    
    public Texture btnTextureLOCKED;
        
    public Texture btnTexture1;
    public Texture btnTexture2;
    public Texture btnTexture3;
    public Texture btnTexture4;
    public Texture btnTexture5;
    
    /// <summary>
    /// Parsed per-level records. Each stays 0 until Start overwrites it, and OnGUI shows only the
    /// first three.
    /// </summary>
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
   /// <summary>
   /// Raw strings filled in Start. Slot n belongs to level n, slot 0 is never read here, and an
   /// entry containing "X" makes OnGUI draw that level as locked.
   /// </summary>
   string[] RecordGlobale;
   /// <summary>
   /// The field initializer runs when the component is constructed, so the instance exists before
   /// Start calls GetAllRecords on it.
   /// </summary>
   DALREZA_PublicGeneral PublicGeneral = new DALREZA_PublicGeneral();
   
   public string TestoPerTEXTAREA;
    void Start()
    {
        // The array needs at least 41 entries because indices 1 through 40 are read below. A
        // shorter array throws IndexOutOfRangeException at the first missing index and leaves that
        // field and every later one at 0. A null entry throws at ToString in the same way.
        RecordGlobale = PublicGeneral.GetAllRecords();
        
        // Each line removes every "X" before parsing, so a locked entry still yields its number.
        // For example "X12.5" becomes 12.5. A bare "X" leaves an empty string that TryParse
        // rejects, which sets the field to 0. TryParse uses the current culture, so the decimal
        // separator in the stored text must match it.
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
    /// <summary>
    /// Unity can call this several times per frame, once per GUI event. The controls are rebuilt on
    /// every call, and a click is seen only in the call where Button returns true.
    /// </summary>
    void OnGUI()
    {
        // The area starts 200 pixels left of the screen centre and 10 from the top, and everything
        // up to EndArea stacks vertically inside its 500 by 500 box. On an 800-pixel-wide screen
        // it spans x 200 to 700.
        GUILayout.BeginArea(new Rect(Screen.width / 2 - 200, 10, 500, 500));
   
        // Application.Quit ends the player but has no effect inside the editor.
        if (GUILayout.Button( "ESCI",GUILayout.Width(100), GUILayout.Height(80)))
        {
            Application.Quit();
        }
         // A level is playable only when its stored string has no "X", and the record label
         // appears only for playable levels.
         if (!RecordGlobale[1].ToString().Contains("X"))
         {
             if (GUILayout.Button(btnTexture1, GUILayout.Width(100), GUILayout.Height(80)))
             {
                 // VarGlobale is static, so the chosen number outlives the scene load on the next
                 // line.
                 DALREZA_PublicGeneral.VarGlobale = 1;
                 Application.LoadLevel("waitPlease");
             }
             GUILayout.Label("RECORD: " + RecordLivello1.ToString());

         }
         else
         {
             // The locked button keeps the same size so the column spacing stays the same. Its
             // return value is ignored, so clicking it does nothing.
             GUILayout.Button(btnTextureLOCKED, GUILayout.Width(100), GUILayout.Height(80));
         }
         if (!RecordGlobale[2].ToString().Contains("X"))
         {
             if (GUILayout.Button(btnTexture2, GUILayout.Width(100), GUILayout.Height(80)))
             {
                 DALREZA_PublicGeneral.VarGlobale = 2;
                 Application.LoadLevel("waitPlease");
             }
             GUILayout.Label("RECORD: " + RecordLivello2.ToString());

         }
         else
         {
             GUILayout.Button(btnTextureLOCKED, GUILayout.Width(100), GUILayout.Height(80));
         }
         
         if (!RecordGlobale[3].ToString().Contains("X"))
         {
             if (GUILayout.Button(btnTexture3, GUILayout.Width(100), GUILayout.Height(80)))
             {
                 DALREZA_PublicGeneral.VarGlobale = 3;
                 Application.LoadLevel("waitPlease");
             }
             GUILayout.Label("RECORD: " + RecordLivello3.ToString());

         }
         else
         {
             GUILayout.Button(btnTextureLOCKED, GUILayout.Width(100), GUILayout.Height(80));
         }
        GUILayout.EndArea();
        // This second area starts at the horizontal centre, 40 pixels down, and overlaps the
        // first. Its single button loads Livello6 directly, without setting VarGlobale or checking
        // any lock.
        GUILayout.BeginArea(new Rect(Screen.width / 2 , 40, 500, 500));
        //SOLO PER PROVA ACCESSO AL Livello_6=============================================================
        if (GUILayout.Button( "LEVEL6",GUILayout.Width(100), GUILayout.Height(40)))
        {
            Application.LoadLevel("Livello6");
        }
        GUILayout.EndArea(); 
    }
}

/*
 * Shows an instructions screen: a full-screen background, a fixed block of text and a red button
 * that loads the MainMenu scene. Start only prints the screen size to the console. The background
 * and text box are sized from Screen, while the button position comes from fixed pixel values.
 */
using UnityEngine;

public class MainMenu_ISTRUZIONI : MonoBehaviour
{
    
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
   
   string[] RecordGlobale;
   
   public Texture myGUITexture;
   
   DALREZA_PublicGeneral PublicGeneral = new DALREZA_PublicGeneral();
   
   public string TestoPerTEXTAREA;
    void Start()
    {
        print(Screen.width.ToString() +" - " + Screen.height.ToString());
    }

     void Update()
    {
    }
    void OnGUI()
    {
        // The lines are separated by CRLF pairs, so the label draws each one on its own row.
        string Instructions="Tilt your device to guide the DemonBall " +
       "\r\nSeek the Exit Door" + 
       "\r\nComplete  each level  to unlock a new one. " +
       "\r\nUse your finger on the TouchScreen to " + 
       "\r\nKill the Enemy " + 
       "\r\nHave Fun & Vote this app!";
       
        // These are fixed base values rather than screen size. The back button area below
        // therefore always starts at (351, 424), since 481 - 130 = 351 and 384 + 40 = 424.
        int SW=481;
        int SH=384;
        
        GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),myGUITexture);
        GUIStyle newStyle = new GUIStyle();
        newStyle.fontStyle = GUITEXT_Reference.fontStyle;
        newStyle.font = GUITEXT_Reference.font;
        newStyle.fontSize = 44;
        newStyle.normal.textColor = Color.white;
        // The text box starts at (200, 100) and ends 130 pixels above the bottom of the screen.
        GUI.Label(new Rect(200,100, Screen.width-200, Screen.height-130), Instructions,newStyle);
        GUILayout.BeginArea(new Rect(SW - 130, SH + 40, SW, SH));
        // The same style object is changed after the label is drawn. The button gets red size-55
        // text, while the label has already been drawn in white at size 44.
        newStyle.normal.textColor = Color.red;
        newStyle.fontSize = 55;
        if (GUILayout.Button( "BACK TO MAIN",newStyle))
        {
            Application.LoadLevel("MainMenu");
        }
        GUILayout.EndArea();
        GUILayout.BeginArea(new Rect(SW / 2 -80, SH/2 +90 , 50+(SW/2), SH)); 

        
        GUILayout.EndArea();
        
      
      
    }
}

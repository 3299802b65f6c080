using UnityEngine;

/// <summary>
/// The game's record store: the chosen level, the camera in use and the pills collected, shared by
/// all scripts, and each level's record (the whole seconds left when it was finished), kept in
/// PlayerPrefs between plays.
/// </summary>
public class ALIS_PublicGeneral {
	public static int VarGlobale;
	public static int CamReference=1;
	public static int PILL;

	public float GetRecord(int livello){
		return PlayerPrefs.GetInt("Record"+livello, 0);
	}

	// Only the first record and any better one are kept.
	public void SaveRecord(int livello, int record){
		string chiave="Record"+livello;
		if (!PlayerPrefs.HasKey(chiave) || record>PlayerPrefs.GetInt(chiave)){
			PlayerPrefs.SetInt(chiave, record);
		}
	}

	/// <summary>
	/// Entries 1 to 40, one per level (entry 0 is unused). A level is locked, marked with an "X"
	/// before its record, until the level before it has a record; level 1 is never locked.
	/// </summary>
	public string[] GetAllRecords(){
		string[] records=new string[41];
		records[0]=string.Empty;
		for (int livello=1; livello<=40; livello++){
			records[livello]=GetRecord(livello).ToString();
			if (livello>1 && !PlayerPrefs.HasKey("Record"+(livello-1))){
				records[livello]="X"+records[livello];
			}
		}
		return records;
	}
}

/// <summary>
/// The record store under the name the menus use: the same statics and the same records.
/// </summary>
public class DALREZA_PublicGeneral : ALIS_PublicGeneral {
}

/// <summary>
/// Lists the JSON content keys that a trail sheet reads from its data node, each with the kind of
/// value expected and a French description. Entries given a parent, such as the markup title and
/// color or the difficulty text, value and maximum, are keys inside that parent's node rather than
/// at the top level. The overrides file these keys as Data infos of the FicheRando class in the
/// Main menu.
/// </summary>
public class FicheRandoData : InfosEnum
{
    public FicheRandoData(string name, InfosType type, string desc, FicheRandoData parent = null) : base(name, type, desc, parent)
    {

    }

    public static FicheRandoData DescriptionTrack = new FicheRandoData("description", InfosType.String, "Description du parcours", null);
    public static FicheRandoData Markup = new FicheRandoData("balisage", InfosType.Node, "Noeud contenant les information de balisage");
    public static FicheRandoData MarkupTitle = new FicheRandoData("title", InfosType.String, "Nom du balisage (ex : Jaune, Vert, Bleu n°5, Papillon)", Markup);
    public static FicheRandoData MarkupColor = new FicheRandoData("color", InfosType.String, "Couleur de balisage. Il s'agit d'un mot clé qui permet de récupérer une icône ou de créé l'icone à la volée.", Markup);
    public static FicheRandoData Images = new FicheRandoData("images", InfosType.ImageArray, "Urls des images", null);
    public static FicheRandoData Departure = new FicheRandoData("departure", InfosType.String, "Texte du bloc \"Lieu de départ\", descriptif d'accès au lieu de départ de la randonnée", null);
    public static FicheRandoData City = new FicheRandoData("city", InfosType.String, "Commune de départ", null);
    public static FicheRandoData Topo = new FicheRandoData("ref_topoguide", InfosType.String, "Référence  des topoguides liés à la randonnée", null);
    public static FicheRandoData Labels = new FicheRandoData("labels", InfosType.StringArray, "Liste des labels liés à la rando, chaque item de la liste est lié à un style qui permet d'afficher un texte et une icône pour chaque label", null);
    /// <summary>
    /// FicheRando matches the exact text VTT; any other value is displayed as Cyclo.
    /// </summary>
    public static FicheRandoData BikeType = new FicheRandoData("type_velo", InfosType.String, "Valeurs gérées : Cyclo | VTT. Affiche le type de trajet pour les parcours vélo");
    /// <summary>
    /// Read as text, and a point is replaced by a comma for display. A value of 0 counts as
    /// missing, and the track distance is used instead.
    /// </summary>
    public static FicheRandoData Distance = new FicheRandoData("distance", InfosType.Float, "Distance du parcours, en kilomètres", null);
    /// <summary>
    /// When blank, the displayed elevation comes from the track's altitude range.
    /// </summary>
    public static FicheRandoData Elevation = new FicheRandoData("denivele", InfosType.Integer, "Dénivelé de la randonnée, en mètres", null);
    public static FicheRandoData Duration = new FicheRandoData("duree", InfosType.String, "Durée de randonnée au format d'affichage. (ex : 2h30, 1jour, 30min, 6h)", null);
    /// <summary>
    /// Values other than aller_simple and aller_retour are displayed as a loop.
    /// </summary>
    public static FicheRandoData TripType = new FicheRandoData("type_trajet", InfosType.String, "type du trajet : boucle | aller_simple | aller_retour");
    public static FicheRandoData Difficulty = new FicheRandoData("difficulty", InfosType.Node, "Difficulté du parcours");
    public static FicheRandoData DifficultyTitle = new FicheRandoData("text", InfosType.String, "Difficulté du parcours", Difficulty);
    public static FicheRandoData DifficultyValue = new FicheRandoData("value", InfosType.Integer, "Valeur de difficulté", Difficulty);
    /// <summary>
    /// When absent, the sheet uses a maximum of 4.
    /// </summary>
    public static FicheRandoData DifficultyMaxValue = new FicheRandoData("max_value", InfosType.Integer, "Valeur de difficulté maximale possible", Difficulty);
    
    public override EnumerationType GetEnumType()
    {
        return EnumerationType.Data;
    }

    public override string GetRefClassName()
    {
        return "FicheRando";
    }

    public override MenuType GetMenuType()
    {
        return MenuType.Main;
    }
}

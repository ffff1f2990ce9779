using UnityEngine.UI;

/// <summary>
/// La grille de la première ligne d'une fiche ; sa mise en page est celle du moteur
/// </summary>
public class CustomGridLayout : GridLayoutGroup
{
}

using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Le moteur de remplacement est statique : les tests tournent l'un après l'autre
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// La borne démarrée sur le contenu de l'exemple, comme le fait example/
/// </summary>
internal static class Cards
{
    /// <summary>
    /// Climbs four folders from the test build output to the repository's example content.
    /// </summary>
    private static readonly string sContentPath = Path.Combine(AppContext.BaseDirectory, "../../../../example/content.json");

    public static BaseApplication Open(string pId)
    {
        BaseApplication lApplication = Kiosk.Start(sContentPath);
        NavigateTo(lApplication, pId);
        return lApplication;
    }

    public static void NavigateTo(BaseApplication pApplication, string pId)
    {
        pApplication.MenuMgr.NavigateTo(pApplication.Nodes[pId]);
        // Every navigation is followed by Play, so tests look at the cards only after the engine
        // has run.
        Kiosk.Play();
    }

    // La fiche ouverte
    public static Transform Card(BaseApplication pApplication)
    {
        // Exactly one card hangs under the menu manager; a leftover card fails here.
        Assert.Equal(1, pApplication.MenuMgr.transform.childCount);
        return pApplication.MenuMgr.transform.GetChild(0);
    }

    public static Text Text(Transform pCard, string pPath)
    {
        return pCard.Find(pPath).GetComponent<Text>();
    }

    public static bool Shown(Transform pCard, string pPath)
    {
        // activeSelf is the element's own flag, so a hidden parent is not taken into account.
        return pCard.Find(pPath).gameObject.activeSelf;
    }

    public static T Module<T>()
    {
        T lModule;
        // Fails the test when the module is not registered.
        Assert.True(BaseApplication.GetModule(out lModule));
        return lModule;
    }
}

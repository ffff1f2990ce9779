// Joue le rôle du lecteur Unity : dotnet run --project example -- <fichier de contenu> <id du noeud> [<texte d'un élément à toucher>…]
using System;
using System.Linq;

BaseApplication lApplication = Kiosk.Start(args[0]);
lApplication.MenuMgr.NavigateTo(lApplication.Nodes[args[1]]);
Kiosk.Play();
Kiosk.Print(lApplication);
foreach (string lItem in args.Skip(2))
{
    Console.WriteLine();
    Console.WriteLine("--- toucher « " + lItem + " »");
    if (!Kiosk.Tap(lApplication.MenuMgr.transform, lItem))
    {
        Console.WriteLine("aucun bouton ne montre ce texte");
        return 1;
    }
    Kiosk.Play();
    Kiosk.Print(lApplication);
}
return 0;

using System;
using System.Collections;
using System.Collections.Generic;
using QRCoder;
using SimpleJSON;
using UnityEngine;

public static class Utils
{
    // Instancie le modèle et rend son composant qui implémente l'interface
    public static Component CreateObjectWithInterface(GameObject pTemplate, Type pInterfaceType, out GameObject pObject)
    {
        pObject = GameObject.Instantiate(pTemplate);
        return pObject.GetComponent(pInterfaceType);
    }

    public static Sprite StringToQRCode(string pText, Color pColor, Color pBackground, int pSize)
    {
        List<BitArray> lModules = new QRCodeGenerator().CreateQrCode(pText, QRCodeGenerator.ECCLevel.Q).ModuleMatrix;
        Texture2D lTexture = new Texture2D(pSize, pSize) { filterMode = FilterMode.Point };
        for (int x = 0; x < pSize; x++)
        {
            for (int y = 0; y < pSize; y++)
            {
                // Les lignes d'une texture montent : la première ligne du code est en haut
                lTexture.SetPixel(x, pSize - 1 - y, lModules[y * lModules.Count / pSize][x * lModules.Count / pSize] ? pColor : pBackground);
            }
        }
        lTexture.Apply();
        return Sprite.Create(lTexture, new Rect(0, 0, pSize, pSize), new Vector2(0.5f, 0.5f));
    }

    // Les textes d'un tableau JSON, vide pour un noeud absent
    public static List<string> CreateListFromJSONTable(JSONNode pNode)
    {
        List<string> lList = new List<string>();
        for (int i = 0; i < pNode.Count; i++)
        {
            lList.Add(pNode[i].Value);
        }
        return lList;
    }
}

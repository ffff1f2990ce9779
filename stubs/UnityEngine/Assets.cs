// Stand-in for the Unity engine (UnityEngine): textures, sprites and Resources, read from the program's
// output folder; images are decoded by StbImageSharp.
using System;
using System.IO;
using System.Linq;
using StbImageSharp;

namespace UnityEngine
{
    public enum FilterMode { Point, Bilinear, Trilinear }

    public enum TextureWrapMode { Repeat, Clamp }

    public class Texture : Object
    {
        public int width { get; protected set; }
        public int height { get; protected set; }
        public FilterMode filterMode;
        public TextureWrapMode wrapMode;
    }

    public class Texture2D : Texture
    {
        private Color[] mPixels;

        public Texture2D(int pWidth, int pHeight)
        {
            width = pWidth;
            height = pHeight;
            mPixels = new Color[pWidth * pHeight];
        }

        // Comme dans Unity, la ligne 0 est celle du bas
        public bool LoadImage(byte[] pData)
        {
            ImageResult lImage = ImageResult.FromMemory(pData, ColorComponents.RedGreenBlueAlpha);
            width = lImage.Width;
            height = lImage.Height;
            mPixels = new Color[width * height];
            for (int i = 0; i < mPixels.Length; i++)
            {
                int lSource = ((height - 1 - i / width) * width + i % width) * 4;
                mPixels[i] = new Color(lImage.Data[lSource] / 255f, lImage.Data[lSource + 1] / 255f, lImage.Data[lSource + 2] / 255f, lImage.Data[lSource + 3] / 255f);
            }
            return true;
        }

        public void SetPixel(int pX, int pY, Color pColor)
        {
            mPixels[pY * width + pX] = pColor;
        }

        public Color GetPixel(int pX, int pY)
        {
            // Coordinates are not checked against the size. Past the last column they land on the
            // next row, and past the array's ends they throw. Unity instead clamps or repeats them
            // according to wrapMode.
            return mPixels[pY * width + pX];
        }

        // Envoie les pixels à la carte graphique dans Unity : rien n'est dessiné ici
        public void Apply()
        {
        }
    }

    public class Sprite : Object
    {
        public Texture2D texture { get; private set; }

        public static Sprite Create(Texture2D pTexture, Rect pRect, Vector2 pPivot)
        {
            // The rect and pivot are ignored and the sprite always covers the whole texture,
            // unlike Unity, which cuts the sprite to the rect.
            return new Sprite { texture = pTexture, name = pTexture.name };
        }
    }

    public class TextAsset : Object
    {
        public string text { get; internal set; }
    }

    public static class Resources
    {
        private static readonly string[] sNamespaces = { "", "UnityEngine.", "UnityEngine.UI.", "UnityEngine.Video." };

        // Un GameObject construit depuis Resources/<path>.txt, ou un TextAsset depuis Resources/<path>.* ; null s'il n'y en a pas
        public static T Load<T>(string pPath) where T : Object
        {
            // If the Resources folder is missing beside the program, Directory.GetFiles throws,
            // where Unity's Resources.Load just returns null.
            string lFile = string.IsNullOrEmpty(pPath) ? null : Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "Resources"), pPath + ".*").FirstOrDefault();
            if (lFile == null)
            {
                return null;
            }
            if (typeof(T) == typeof(TextAsset))
            {
                return new TextAsset { name = pPath, text = File.ReadAllText(lFile) } as T;
            }
            return Build(File.ReadAllLines(lFile)) as T;
        }

        // Une ligne par objet, « Nom: Composant Composant », deux espaces d'indentation par niveau
        private static GameObject Build(string[] pLines)
        {
            Transform[] lParents = new Transform[64];
            foreach (string lLine in pLines.Where(l => l.Trim().Length > 0))
            {
                int lLevel = (lLine.Length - lLine.TrimStart().Length) / 2;
                string[] lParts = lLine.Trim().Split(':');
                GameObject lObject = new GameObject(lParts[0]);
                foreach (string lType in lParts.Skip(1).SelectMany(p => p.Split(' ', StringSplitOptions.RemoveEmptyEntries)))
                {
                    lObject.AddComponent(AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => sNamespaces.Select(n => a.GetType(n + lType))).First(t => t != null), false);
                }
                if (lLevel > 0)
                {
                    lObject.transform.SetParent(lParents[lLevel - 1]);
                }
                lParents[lLevel] = lObject.transform;
            }
            return lParents[0].gameObject;
        }
    }
}
